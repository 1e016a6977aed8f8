/*
 * Holds the application's shared state in static members and forwards navigation requests to the
 * main form. The admin connection, filter manager and text renderer are created on first read and
 * then reused, while the driver, connection parameters and main form are assigned from outside.
 * Every Open, Display and Jump method calls FormApplication directly, so that property must be set
 * before any of them runs. Save and Load move settings between the main form and a file through
 * ISavable and the serializer, and they ignore any exception.
 */
using System;
using BrameLinViewer.Core;
using BrameLinViewer.Runtime;
using BrameLinViewer.Settings.XML;

namespace BrameLinViewer
{
    static class BrameLinViewerApp
    {
        private static readonly String version = "1.01";
        private static TextRendererValue textRender;
        private static bool isAutoSearchSusspendet = false;
        private static AdminConnection adminConnection = null;
        private static ConnectionParams connectionParams = null;
        private static DriverProxy chduDriver = null;
        private static FilterManager filterManager = null;

        #region Properties

        public static bool Connected
        {
            // False both when no driver has been assigned and when the assigned driver reports
            // that it is not connected.
            get { return ChduDriver != null && ChduDriver.IsConnected; }
        }

        /// <summary>
        /// Only SusspendedAutoSearch and ResumeAutoSearch change this flag, because the setter is
        /// private.
        /// </summary>
        public static bool AutoSearchSusspendet
        {
            get { return BrameLinViewerApp.isAutoSearchSusspendet; }
            private set { BrameLinViewerApp.isAutoSearchSusspendet = value; }
        }

        internal static AdminConnection AdminConnection
        {
            get
            {
                // Created on the first read, and the same instance is returned after that. There
                // is no setter, so the connection cannot be replaced or cleared.
                if (adminConnection == null)
                {
                    adminConnection = new AdminConnection();
                }
                return adminConnection;
            }
        }

        internal static ConnectionParams ConnectionParams
        {
            get
            {
                return connectionParams;
            }
            set
            {
                connectionParams = value;
            }
        }

        internal static DriverProxy ChduDriver
        {
            get { return chduDriver; }
            set { chduDriver = value; }
        }

        internal static FormMain FormApplication { get; set; }

        internal static FilterManager FilterManager
        {
            get
            {
                // The private setter can put null back, and the next read then creates a new
                // manager.
                if (filterManager == null)
                {
                    filterManager = new FilterManager();
                }
                return filterManager;
            }
            private set { filterManager = value; }
        }

        public static String Version
        {
            get { return version; }
        }

        public static TextRendererValue TextRenderer
        {
            get
            {
                if (textRender == null)
                {
                    textRender = new TextRendererValue();
                }
                return textRender;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Throws NullReferenceException if FormApplication has not been set. The same holds for
        /// every forwarding method below.
        /// </summary>
        internal static void OpenMessage(long blockNumber)
        {
            FormApplication.OpenMessage(blockNumber);
        }

        internal static void OpenBrameLinBlock(long blockNumber)
        {
            FormApplication.OpenBrameLinBlock(blockNumber);
        }

        internal static void OpenBlock(long blockNumber)
        {
            FormApplication.OpenBlock(blockNumber);
        }

        internal static void OpenChduBlockIndex(long quickIndex)
        {
            FormApplication.OpenChduBlockIndex(quickIndex);
        }

        internal static void DisplayMessage(long blockNumber)
        {
            FormApplication.DisplayMessage(blockNumber);
        }
        public static void JumpToMessage(long blockNumber)
        {
            FormApplication.JumpToMessage(blockNumber);
        }

        internal static void DisplayBrameLinBlock(long blockNumber)
        {
            FormApplication.DisplayBrameLinBlock(blockNumber);
        }

        public static void SusspendedAutoSearch()
        {
            AutoSearchSusspendet = true;
        }

        public static void ResumeAutoSearch()
        {
            AutoSearchSusspendet = false;
        }
        
        public static void Save(string  Path)
        {
            ApplicationSettingsSer ApplicationSettings = null;
            // If the form is not ISavable, or its Save result is not an ApplicationSettingsSer,
            // ApplicationSettings stays null and that null is passed to the serializer.
            if (FormApplication is ISavable)
            {
                ApplicationSettings = (FormApplication as ISavable).Save() as ApplicationSettingsSer;
            }
            // Any serialization failure is swallowed, so the caller gets no sign that the file was
            // not written.
            try
            {
                BrameLinViewer.Core.Serialization.SerializeObjectToFile(ApplicationSettings, Path);
            }
            catch (Exception) { }
        }

        public static void Load(string Path)
        {
            ApplicationSettingsSer ApplicationSettings = null;
            try
            {
                // A missing or unreadable file throws here, the exception is swallowed, and
                // ApplicationSettings stays null.
                ApplicationSettings = BrameLinViewer.Core.Serialization.DeserializeFileToObject<ApplicationSettingsSer>(Path);
            }
            catch (Exception) { }
            // Restore runs only when a settings object was read and the form is ISavable;
            // otherwise the form keeps its current state.
            if (ApplicationSettings != null)
            {
                if (FormApplication is ISavable)
                {
                    (FormApplication as ISavable).Restore(ApplicationSettings);
                }
            }
        }
        #endregion
    }
}
