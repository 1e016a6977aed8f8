using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System;

/// <summary>
/// A combo box whose drop-down shows its items with check boxes.
/// </summary>
sealed partial class CheckedComboBox : ComboBox {
   private System.ComponentModel.IContainer components;

   #region Private Class Variables

   /// <summary>
   /// the window that appears underneath the combo box when 
   /// the drop-down button is pressed
   /// </summary>
   CheckedComboBox.CheckedListDropDown MyCheckBoxItemList;

   /// <summary>
   /// Summary text of the combo box
   /// </summary>
   string MyText;

   /// <summary>
   /// occurs when an item is checked
   /// </summary>
   ItemCheckEventHandler MyItemCheck;
   #endregion

   #region Constructors

   /// <summary>
   /// Default Constructor
   /// </summary>
   public CheckedComboBox() {
      // Setup
      this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.MyText = "L_GD_NoItemsSelected";
      // A height of 1 keeps the native list out of sight; the checked list is a separate form
      // shown by OpenComboBox.
      this.DropDownHeight = 1;
      this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
      // Must exist before SetCheckOnClick, which reaches the list box through it.
      this.MyCheckBoxItemList = new CheckedListDropDown( this );
      // A single click toggles an item instead of first selecting it.
      this.SetCheckOnClick( true );
   }
   #endregion

   #region Public Accessor Properties
   /// <summary>
   /// Access to the summary text
   /// </summary>
   public string GetSummaryText()
   {
      return this.MyText;
   }
   public void SetSummaryText( string Text ) {
      this.MyText = Text;
   }

   /// <summary>
   /// Access to the CheckOnClick property
   /// </summary>
   public Boolean GetCheckOnClick() {
      return this.MyCheckBoxItemList.GetListBox().CheckOnClick;
   }
   public void SetCheckOnClick( bool Value ) {
      this.MyCheckBoxItemList.GetListBox().CheckOnClick = Value;
   }

   /// <summary>
   /// Access to the DisplayMember of the drop-down list
   /// </summary>
   public string GetDisplayMember() {
      return this.MyCheckBoxItemList.GetListBox().DisplayMember;
   }
   public void SetDisplayMember( string Value ) {
      this.MyCheckBoxItemList.GetListBox().DisplayMember = Value;
   }

   /// <summary>
   /// Access to Items property of the drop-down list
   /// </summary>
   public CheckedListBox.ObjectCollection GetItems()
   {
      return this.MyCheckBoxItemList.GetListBox().Items;
   }

   /// <summary>
   /// Access to CheckedItems property of the drop-down list
   /// </summary>
   public CheckedListBox.CheckedItemCollection GetCheckedItems()
   {
      return this.MyCheckBoxItemList.GetListBox().CheckedItems;
   }

   /// <summary>
   /// Access to CheckedIndices property of the drop-down list
   /// </summary>
   public CheckedListBox.CheckedIndexCollection GetCheckedIndices()
   {
      return this.MyCheckBoxItemList.GetListBox().CheckedIndices;
   }

   public bool IsDropDownOpen()
   {
      return this.MyCheckBoxItemList.IsShowing();
   }

   #endregion

   #region Events

   /// <summary>
   /// Occurs when an item is checked
   /// </summary>
   public void AddItemCheckHandler( ItemCheckEventHandler Value ) {
      // Lock-free add: the loop retries if another thread changed the delegate between the read
      // and the CompareExchange.
      ItemCheckEventHandler tmpMyItemCheck = this.MyItemCheck;
      ItemCheckEventHandler comparand;
      do {
         comparand = tmpMyItemCheck;
         ItemCheckEventHandler value =
            (ItemCheckEventHandler)Delegate.Combine( comparand, Value );
         tmpMyItemCheck = System.Threading.Interlocked.CompareExchange( ref this.MyItemCheck,
                                                                        value, comparand );
      } while ( tmpMyItemCheck != comparand );
   }
   public void RemoveItemCheckHandler( ItemCheckEventHandler Value ) {
      ItemCheckEventHandler tmpMyItemCheck = this.MyItemCheck;
      ItemCheckEventHandler comparand;
      do {
         comparand = tmpMyItemCheck;
         ItemCheckEventHandler value =
            (ItemCheckEventHandler)Delegate.Remove( comparand, Value );
         tmpMyItemCheck = System.Threading.Interlocked.CompareExchange( ref this.MyItemCheck,
                                                                        value, comparand );
      } while ( tmpMyItemCheck != comparand );
   }

   #endregion

   #region Private Methods

   #region Base Method Overrides
   protected override void Dispose( bool disposing ) {
      if ( disposing && this.components != null ) {
         this.components.Dispose();
      }
      base.Dispose( disposing );
   }

   protected override void OnDropDown( EventArgs e ) {
      base.OnDropDown( e );
      this.OpenComboBox();
   }

   /// <summary>
   /// Shows the drop-down list below the combo box, sized for at most MaxDropDownItems items.
   /// </summary>
   void OpenComboBox() {
      // A drop-down that is already visible is left where it is.
      if ( !this.MyCheckBoxItemList.Visible ) {
         Rectangle rect = this.RectangleToScreen( this.ClientRectangle );
         // Placed directly below the combo box in screen coordinates and made as wide as it.
         this.MyCheckBoxItemList.Location = new Point( rect.X, rect.Y + this.Size.Height );
         int count = this.MyCheckBoxItemList.GetListBox().Items.Count;
         // Rows are capped at MaxDropDownItems, and an empty list still gets one row; 20 items of
         // 15 pixels with a cap of 8 give 15 * 8 + 2 = 122.
         if ( count > this.MaxDropDownItems ) {
            count = this.MaxDropDownItems;
         } else if ( count == 0 ) {
            count = 1;
         }
         this.MyCheckBoxItemList.Size = new Size( this.Size.Width, this.MyCheckBoxItemList.GetListBox().ItemHeight * count + 2 );
         this.MyCheckBoxItemList.Show( this );
      }
   }

   /// <summary>
   /// Redirects the DropClosed event to avioid early termination when the OnDeactivate
   /// event fires when the focus leaves the drop-down window
   /// </summary>
   protected override void OnDropDownClosed( EventArgs e ) {
      // Only closes requested through CloseRequestEventArgs reach the base; all others are
      // dropped, so moving focus into the drop-down form does not report it closed.
      if ( e is CheckedListDropDown.CloseRequestEventArgs ) {
         base.OnDropDownClosed( e );
      }
   }

   /// <summary>
   /// set the key event as handled to prevent excessive processing
   /// since we have manually configured all relevent key events.
   /// </summary>
   protected override void OnKeyDown( KeyEventArgs e ) {
      if ( e.KeyCode == Keys.Down ) {
         // Down opens the checked list; DropDown handlers then receive null arguments.
         this.OnDropDown( null );
      }

      // we handle all up and down events ourself since we have overrode the OnKeyPress
      // method which doesn't ever pass key events up to this level.
      e.Handled = !(e.Alt) && e.KeyCode != Keys.Tab && 
         e.KeyCode != Keys.Left && e.KeyCode != Keys.Right &&
         e.KeyCode != Keys.Home && e.KeyCode != Keys.End;
      // Keys not marked handled above (Alt combinations, Tab, Left, Right, Home, End) stay with
      // the base for focus and caret moves.
      base.OnKeyDown( e );
   }

   protected override void OnKeyPress( KeyPressEventArgs e ) {
      // Every typed character is swallowed, so the text changes only through the check methods
      // below.
      e.Handled = true;
      base.OnKeyPress( e );
   }

   #endregion

   #region CheckBoxItemList Methods

   /// <summary>
   /// returns whether the item at the given index is checked
   /// </summary>
   public bool IsItemChecked( int Index ) {
      // Checked here so a bad index raises ArgumentOutOfRangeException naming Index.
      if ( Index < 0 || Index >= this.GetItems().Count ) {
         throw new ArgumentOutOfRangeException( "Index", "Index out of valid range." );
      }

      return this.MyCheckBoxItemList.GetListBox().GetItemChecked( Index );
   }

   public void SetItemChecked2( int Index, bool Value ) {
      if ( Index < 0 || Index >= this.GetItems().Count ) {
         throw new ArgumentOutOfRangeException( "Index", "Index out of valid range." );
      }

      this.MyCheckBoxItemList.GetListBox().SetItemChecked( Index, Value ); 
      // The displayed text is rebuilt from the drop-down after each change.
      this.Text = this.MyCheckBoxItemList.GetCheckedItems();
   }

   public CheckState GetItemCheckState2( int Index ) {
      if ( Index < 0 || Index >= this.GetItems().Count ) {
         throw new ArgumentOutOfRangeException( "Index", "Index out of valid range." );
      }

      return this.MyCheckBoxItemList.GetListBox().GetItemCheckState( Index );
   }

   public void SetItemCheckState2( int Index, CheckState State ) {
      if ( Index < 0 || Index >= this.GetItems().Count ) {
         throw new ArgumentOutOfRangeException( "Index", "Index out of valid range." );
      }

      this.MyCheckBoxItemList.GetListBox().SetItemCheckState( Index, State );
      this.Text = this.MyCheckBoxItemList.GetCheckedItems();
   }
   #endregion

   #endregion

   #region CheckBoxItemList
   internal sealed partial class CheckedListDropDown : Form {
      #region Private Class Variables

      /// <summary>
      /// used to display the text back in the combobox when deactivating 
      /// the window and preventing the ComboBox.Text from changing its contents
      /// </summary>
      string MyOriginalText = string.Empty;

      /// <summary>
      /// a cached array of the booleans from the check box items when it was displayed
      /// </summary>
      Boolean[] MyOriginalCheckedItems;

      /// <summary>
      /// used to determine if we were focused when the GotFocus event occured
      /// </summary>
      bool GotFocusRan = true;

      /// <summary>
      /// reference to the CheckedComboBox
      /// </summary>
      CheckedComboBox MyCheckComboBox;

      /// <summary>
      /// the list of real CheckBox items that we display
      /// </summary>
      CheckedItemListBox MyCheckedListBoxExtended;
      #endregion

      #region Constructors
      public CheckedListDropDown( CheckedComboBox cbox ) {
         this.MyCheckComboBox = cbox;
         this.InitializeListBox();
         this.ShowInTaskbar = false;
         this.MyCheckedListBoxExtended.ItemCheck +=
            new ItemCheckEventHandler( this.ListBox_ItemChecked );
      }
      #endregion

      #region Private Methods

      #region Base Method Overrides
      protected override void OnActivated( EventArgs e ) {
         base.OnActivated( e );
         this.GotFocusRan = false;
         // Text and check states are captured on every activation, for use when the drop-down
         // closes.
         this.MyOriginalText = this.MyCheckComboBox.Text;
         this.MyOriginalCheckedItems = new bool[this.MyCheckedListBoxExtended.Items.Count];

         for ( int i = 0; i < this.MyCheckedListBoxExtended.Items.Count; i++ ) {
            this.MyOriginalCheckedItems[i] = this.MyCheckedListBoxExtended.GetItemChecked( i );
         }
      }

      protected override void OnDeactivate( EventArgs e ) {
         base.OnDeactivate( e );

         CloseRequestEventArgs FocusArgs = e as CloseRequestEventArgs;
         // Return and Escape carry their own accept flag; a plain focus loss counts as accepted.
         if ( FocusArgs != null )
            this.ProcessLostFocus( FocusArgs.IsAccepted() );
         else
            this.ProcessLostFocus( true );
      }
      #endregion

      internal sealed partial class CloseRequestEventArgs : EventArgs {
         bool accept;
         EventArgs LFormEventArgs;
         public CloseRequestEventArgs( EventArgs LFormEventArgs, bool accept ) {
            this.LFormEventArgs = LFormEventArgs;
            this.accept = accept;
         }
      }

      #endregion

      internal sealed class CheckedItemListBox : CheckedListBox {
         int lastMouseOverItem = -1;

         public CheckedItemListBox() {
            // CheckedListBox allows only One or None; the multi-select modes throw.
            this.SelectionMode = System.Windows.Forms.SelectionMode.One;
            // Lets long items scroll sideways, since the drop-down is only as wide as the combo
            // box.
            HorizontalScrollbar = true;
         }

         protected override void OnKeyDown( KeyEventArgs e ) {
            // Return accepts and Escape cancels by calling the parent's OnDeactivate directly,
            // which requires the parent to be a CheckedListDropDown.
            if ( e.KeyCode == Keys.Return ) {
               ((CheckedListDropDown)this.Parent).OnDeactivate( new CloseRequestEventArgs( null, true ) );
               e.Handled = true;
            } else if ( e.KeyCode == Keys.Escape ) {
               ((CheckedListDropDown)this.Parent).OnDeactivate( new CloseRequestEventArgs( null, false ) );
               e.Handled = true;
            } else if ( e.KeyCode == Keys.Delete ) {
               // Delete unchecks every item; Shift+Delete checks every item.
               for ( int i = 0; i < Items.Count; i++ )
                  SetItemChecked( i, e.Shift );
               e.Handled = true;
            }
            base.OnKeyDown( e );
         }

         protected override void OnMouseMove( MouseEventArgs e ) {
            base.OnMouseMove( e );
            int i = IndexFromPoint( e.Location );
            // IndexFromPoint returns -1 off the items; selecting only on a change of row avoids
            // reselecting on every move.
            if ( i >= 0 && i != lastMouseOverItem ) {
               lastMouseOverItem = i;
               this.SetSelected( i, true );
            }
         }
      }
   }
   #endregion
}
