/*
 * Base for objects that act for the main form. It holds the form, a driver and connection
 * parameters, all given once at construction. Its virtual connect, create-connection and close
 * methods pass straight through to the form, and subclasses can override them to change or add
 * steps.
 */
namespace BrameLinViewer.Core
{
    internal abstract class Invoker
    {
        private FormMain main;
        private DriverProxy driver;
        private ConnectionParams connectionParams;

        public Invoker(FormMain main, DriverProxy driver, ConnectionParams connectionParams)
        {
            Main = main;
            this.driver = driver;
            this.ConnectionParams = connectionParams;
        }

        internal ConnectionParams ConnectionParams
        {
            get
            {
                return connectionParams;
            }
            private set
            {
                connectionParams = value;
            }
        }

        public DriverProxy Driver
        {
            get
            {
                return driver;
            }
            private set
            {
                driver = value;
            }
        }

        public FormMain Main
        {
            get
            {
                return main;
            }
            private set
            {
                main = value;
            }
        }

        public virtual void ConnectDriver(ConnectionParams connectionParams)
        {
            Main.ConnectDriver(connectionParams);
        }

        /// <summary>
        /// The ref arguments are handed straight to the form, so the form can replace the caller's
        /// variables. The Driver and ConnectionParams held by this object are not updated by this
        /// call.
        /// </summary>
        public virtual void CreateConnection(ref DriverProxy driver, ref ConnectionParams connectionParameters, bool surpressMessage)
        {
            Main.CreateConnection(ref driver, ref connectionParameters, surpressMessage);
        }

        public virtual void CloseDriver()
        {
            Main.CloseDriver();
        }
    }
}
