/*
 * Indexes a text file line by line and loads the text of a line only when it is needed. OpenFile
 * scans the file once and records the byte offset where each line starts. The indexer and
 * EnsureLoaded read one line from its offset, pass it through any loading handlers and cache it as
 * a cell list. A timer releases cached lines that are far from the top visible line, but keeps
 * selected lines and lines inserted in memory. SaveToFile writes every line to a temporary file,
 * replaces the target, then reopens it with rebuilt offsets.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System;

/// <summary>
/// FileLineBuffer holds the lines of a plain text file.
/// </summary>
/// <remarks>
///	Only the file position of each line is kept permanently; the text of a line is read from the file when it is needed and released again once it is far from the top visible line.
/// </remarks>
public sealed class FileLineBuffer : DocumentContext, IDisposable {
   FileStream SourceFile;
   Encoding CurrentEncoding;
   EventHandler<NotifyEventArgs> ItemSeekHandler;
   EventHandler<ReportEventArgs> ItemExportHandler;

   string LineSeparator;
   /// <summary>
   /// Holds the byte offset where each line starts, index-aligned with items; -1 marks a line that
   /// was inserted in memory and has no text in the file.
   /// </summary>
   List<int> itemFilePositions = new List<int>();
   System.Windows.Forms.Timer CullItemsTimer = new System.Windows.Forms.Timer();
   public FileLineBuffer(Document document) : base(document) {
      // The timer culls cached lines every 10,000 ms; because it is a Forms timer, each tick runs
      // on the UI thread.
      CullItemsTimer.Interval = 10000;
      CullItemsTimer.Tick += CullItemsTimer_Tick;
      CullItemsTimer.Enabled = true;
      SetLineSeparator( Environment.NewLine );
   }

   /// <summary>
   /// Registers a handler that is called whenever a line is loaded and may replace its text.
   /// </summary>
   public void AddLineLoadingHandler( EventHandler<NotifyEventArgs> Handler ) {
      // Adds the handler without a lock: it combines onto a snapshot and publishes the result with
      // CompareExchange, retrying if another thread changed the field in between, so no handler is
      // lost.
      EventHandler<NotifyEventArgs> tmphandler = ItemSeekHandler;
      EventHandler<NotifyEventArgs> comparand;
      do {
         comparand = tmphandler;
         EventHandler<NotifyEventArgs> value = (EventHandler<NotifyEventArgs>)Delegate.Combine( comparand, Handler );
         tmphandler = System.Threading.Interlocked.CompareExchange( ref ItemSeekHandler, value, comparand );
      } while ( tmphandler != comparand );
   }

   /// <summary>
   /// Unregisters a handler registered with <see cref="AddLineLoadingHandler(EventHandler{NotifyEventArgs})"/>.
   /// </summary>
   public void RemoveLineLoadingHandler( EventHandler<NotifyEventArgs> Handler ) {
      EventHandler<NotifyEventArgs> tmphandler = ItemSeekHandler;
      EventHandler<NotifyEventArgs> comparand;
      do {
         comparand = tmphandler;
         EventHandler<NotifyEventArgs> value = (EventHandler<NotifyEventArgs>)Delegate.Remove( comparand, Handler );
         tmphandler = System.Threading.Interlocked.CompareExchange( ref ItemSeekHandler, value, comparand );
      } while ( tmphandler != comparand );
   }

   
   /// <summary>
   /// Gives outside classes a chance to modify the text exported.
   /// </summary>
   public void AddLineLoadingHandler( EventHandler<ReportEventArgs> Handler ) {
      // This overload has the same name but adds to the export handlers raised by SaveToFile, not
      // to the loading handlers.
      EventHandler<ReportEventArgs> tmpHandler = ItemExportHandler;
      EventHandler<ReportEventArgs> comparand;
      do {
         comparand = tmpHandler;
         EventHandler<ReportEventArgs> value =
            (EventHandler<ReportEventArgs>)Delegate.Combine( comparand, Handler );
         tmpHandler = System.Threading.Interlocked.CompareExchange( ref ItemExportHandler,
                                                                    value, comparand );
      } while ( tmpHandler != comparand );
   }

   /// <summary>
   /// Unregisters an export handler registered with <see cref="AddLineLoadingHandler(EventHandler{ReportEventArgs})"/>
   /// </summary>
   public void RemoveLineLoadingHandler( EventHandler<ReportEventArgs> Handler ) {
      EventHandler<ReportEventArgs> tmpHandler = ItemExportHandler;
      EventHandler<ReportEventArgs> comparand;
      do {
         comparand = tmpHandler;
         EventHandler<ReportEventArgs> value =
            (EventHandler<ReportEventArgs>)Delegate.Remove( comparand, Handler );
         tmpHandler = System.Threading.Interlocked.CompareExchange( ref ItemExportHandler,
                                                                    value, comparand );
      } while ( tmpHandler != comparand );
   }
   void CullItemsTimer_Tick( object Sender, EventArgs E ) {
      // The timer is disabled during the cull so ticks cannot overlap, and re-enabled in finally
      // so an exception does not stop culling for good.
      CullItemsTimer.Enabled = false;
      try {
         CullItems();
      } finally {
         CullItemsTimer.Enabled = true;
      }
   }

   /// <summary>
   /// Releases the loaded lines that are more than 2000 lines away from the top visible line and are not selected. This keeps lines from staying cached after the user has seen them.
   /// </summary>
   void CullItems() {
      MainApp().ItemsView().RecalcTopItem();
      int TopItemLine = MainApp().ItemsView().FindTopItem().TopLine;
      for ( int i = 0 ; i < Count ; ++i ) {
         if ( items[i] != null && items[i].IsSelected() == false && itemFilePositions[i] >= 0 && Math.Abs( i - TopItemLine ) > 2000 ) {
            items[i] = null;
         }
      }
   }

   /// <summary>
   /// Loads the lines from a file.
   /// </summary>
   /// <param name="Filename">The filename of the file to load.</param>
   /// <param name="FileEncoding">The encoding for the file.</param>
   public void OpenFile( string Filename, Encoding FileEncoding ) {
      Clear();

      if ( SourceFile != null )
         SourceFile.Dispose();

      SetLineSeparator( Environment.NewLine );

      SourceFile = new FileStream( Filename, FileMode.Open );

      // check byte-order mark
      long EndOfFile = SourceFile.Length;
      // Leaves the stream just past any byte-order mark, so the first recorded offset points at
      // the first character.
      FileEncoding = GetByteOrderMarkOffset( FileEncoding, SourceFile );

      itemFilePositions.Add( ( int )SourceFile.Position );
      items.Add( null );

      // Pre-sizes the offset list for about seven bytes per line plus 1000; a 7,000,000-byte file
      // reserves 1,001,000 entries.
      itemFilePositions.Capacity = ( int )( EndOfFile / 7 + 1000 );

      char PreviousChar = ( char )0;
      int CurrentFilePosition = 0;
      BinaryReader LineReader = new BinaryReader( SourceFile, FileEncoding );
      while ( SourceFile.Position < EndOfFile ) {
         CurrentFilePosition = ( int )SourceFile.Position;
         char c = LineReader.ReadChar();

         // After '\n', the next line starts at the byte that follows it. A character after a lone
         // '\r' starts a new line at its own position and switches the separator. In "\r\n" the
         // '\n' takes the first branch, so the pair yields only one line.
         if ( c == '\n' ) {
            itemFilePositions.Add( ( int )SourceFile.Position );
            items.Add( null );
         } else if ( PreviousChar == '\r' ) {
            itemFilePositions.Add( CurrentFilePosition );
            items.Add( null );
            SetLineSeparator( "L_TG_ProcessingNewlines" );
         }
         PreviousChar = c;
      }
      // A file that ends in a bare '\r' gets one more line, recorded at the offset of that last
      // character.
      if ( PreviousChar == '\r' ) {
         itemFilePositions.Add( CurrentFilePosition );
         items.Add( null );
      }

      // garbage collecting here improves memory usage on large files greatly.
      if ( EndOfFile > 2000000 )
         GC.Collect();

      // Adding 100 blanks, trimming and removing them again leaves the capacity at the count plus
      // 100 whenever TrimExcess applies, so a few inserts do not double the list. The offsets list
      // below gets the same treatment.
      CellItemList[] nullItems = new CellItemList[100];
      int oldotc = items.Count;
      items.AddRange( nullItems );
      items.TrimExcess();
      items.RemoveRange( oldotc, nullItems.Length );
      int[] zeroArray = new int[100];
      oldotc = items.Count;
      itemFilePositions.AddRange( zeroArray );
      itemFilePositions.TrimExcess();
      itemFilePositions.RemoveRange( oldotc, nullItems.Length );

      this.CurrentEncoding = FileEncoding;

      AfterInsertedItems( 0, Count );
      // Loads only the lines that fit in the client area, capped by the line count; a 600-pixel
      // area at 15 pixels per line loads 40 lines.
      int startLine = Math.Min( items.Count, MainApp().ClientRectangle.Height / MainApp().GetLineHeight() );
      for ( int i = 0 ; i < startLine ; ++i )
         EnsureLoaded( i );

      AfterModifiedItems( new LineRange( 0, startLine - 1 ) );

      if ( MainApp().DoingSearch() )
         AfterAffectingTextItems( new LineRange( 0, startLine - 1 ) );
   }

   /// <summary>
   /// Determines if there is a byte-order mark at the beginning of the file, and if so, changes the encoding accordingly (if needed).
   /// </summary>
   /// <param name="FileEncoding">The file encoding, this will get changed to match the actual encoding if a byte-order mark is found that conflicts.</param>
   /// <param name="LFile">The file to use.</param>
   /// <returns>The encoding (and/or, possibly changed <paramref name="FileEncoding"/>)</returns>
   static Encoding GetByteOrderMarkOffset( Encoding FileEncoding, FileStream LFile ) {
      int ByteOrderMarkLength = 0;
      byte[] UnicodeSignature = new byte[4];
      int BytesRead = LFile.Read( UnicodeSignature, 0, 4 );
      // UTF-32 little-endian begins with the same two bytes as UTF-16 little-endian, so it must be
      // tested before the two-byte checks.
      if ( UnicodeSignature[0] == 0xFF && UnicodeSignature[1] == 0xFE && UnicodeSignature[2] == 0 && UnicodeSignature[3] == 0 && BytesRead >= 4 ) {
         FileEncoding = Encoding.UTF32;
         ByteOrderMarkLength = 4;
      } else if ( UnicodeSignature[0] == 0 && UnicodeSignature[1] == 0 && UnicodeSignature[2] == 0xFE && UnicodeSignature[3] == 0xFF ) {
         FileEncoding = new UTF32Encoding( true, true );
         ByteOrderMarkLength = 4;
      } else if ( UnicodeSignature[0] == 0xEF && UnicodeSignature[1] == 0xBB && UnicodeSignature[2] == 0xBF ) {
         FileEncoding = Encoding.UTF8;
         ByteOrderMarkLength = 3;
      } else if ( UnicodeSignature[0] == 0xFE && UnicodeSignature[1] == 0xFF ) {
         FileEncoding = Encoding.BigEndianUnicode;
         ByteOrderMarkLength = 2;
      } else if ( UnicodeSignature[0] == 0xFF && UnicodeSignature[1] == 0xFE ) {
         FileEncoding = Encoding.Unicode;
         ByteOrderMarkLength = 2;
      }
      // When no known mark is found, the length stays 0, so the stream goes back to the start and
      // the given encoding is returned unchanged.
      LFile.Seek( ByteOrderMarkLength, SeekOrigin.Begin );
      return FileEncoding;
   }

   /// <summary>
   /// Closes the currently open file.
   /// </summary>
   public void CloseFile() {
      if ( SourceFile != null ) {
         // Errors while disposing are ignored, so closing always clears the stream field.
         try {
            SourceFile.Dispose();
         } catch {
         }
      }
      SourceFile = null;
   }

   public string GetLineSeparator() {
      return LineSeparator;
   }

   public void SetLineSeparator( string Separator ) {
      LineSeparator = Separator;
   }


   public override void SaveToFile( string Filename, Encoding E ) {
      #region Save code
      List<int> NewFilePositions = new List<int>( Count );


      // The temporary file sits beside the target with its extension replaced by .temp, so any
      // file of that name there is overwritten.
      string TempFilename = Path.Combine( Path.GetDirectoryName( Filename ), Path.GetFileNameWithoutExtension( Filename ) + ".temp" );
      StreamReader Reader = new StreamReader( SourceFile, CurrentEncoding );
      using ( FileStream File = new FileStream( TempFilename, FileMode.Create ) ) {
         using ( StreamWriter TempFile = new StreamWriter( File, E ) ) {
            // Flushing before the loop writes any encoding preamble first, so the first recorded
            // offset falls after it.
            TempFile.Flush();
            for ( int i = 0 ; i < Count ; i++ ) {
               // Each offset is the temporary file's length before the line is written; the flush
               // after every line keeps that length current.
               NewFilePositions.Add( ( int )File.Length );
               string OriginalLine = GetLineTextFromFile( Reader, i );
               // Selected lines are written from their in-memory text. All other lines are reread
               // from the source file, where lines inserted in memory read as empty.
               bool isMemoized = items[i] != null && items[i].IsSelected();
               string newLine;
               if ( isMemoized )
                  newLine = items[i].ToText();
               else
                  newLine = OriginalLine;
               if ( ItemExportHandler != null ) {
                  // The handler receives the file text, the line index, and the in-memory text or
                  // null; a non-null note replaces what gets written.
                  ReportEventArgs e = new ReportEventArgs( OriginalLine, i, isMemoized ? newLine : null );
                  ItemExportHandler( this, e );
                  if ( e.GetNote() != null)
                     newLine = e.GetNote();
               }
               TempFile.Write( newLine );
               // The separator goes between lines only, not after the last one.
               if ( i < Count - 1 )
                  TempFile.Write( GetLineSeparator() );
               TempFile.Flush();
            }
         }
      }

      // Offsets change with the rewrite, so every cached line is dropped and will be reloaded from
      // the new file.
      for ( int i = 0 ; i < Count ; ++i )
         items[i] = null;

      Reader.Dispose();
      SourceFile.Dispose();

      if ( System.IO.File.Exists( Filename ) )
         System.IO.File.Delete( Filename );

      // The target is replaced only after the temporary file is complete and both old handles are
      // released; only then do the new offsets and encoding take effect.
      System.IO.File.Move( TempFilename, Filename );
      itemFilePositions = NewFilePositions;
      SourceFile = new FileStream( Filename, FileMode.Open );
      CurrentEncoding = E;
      #endregion
   }

   string GetLineTextFromFile( StreamReader DataSource, int LineNumber ) {
      int LineFileOffset = itemFilePositions[LineNumber];

      if ( LineFileOffset < 0 ) {
         return string.Empty;
      }

      SourceFile.Seek( LineFileOffset, SeekOrigin.Begin );
      // The reader buffers ahead, so after seeking it must drop its buffer, or ReadLine would
      // return stale text.
      DataSource.DiscardBufferedData();
      return DataSource.ReadLine();
   }

   public override void ResetAllLines() {
      foreach ( CellItemList line in items ) {
         if ( line != null )
            line.SetSelected( false );
      }
   }

   /// <summary>
   /// Loads the line on first access, but can still return null when a loading handler sets a null
   /// target.
   /// </summary>
   public override CellItemList this[int index] {
      get {
         if ( items[index] != null ) {
            return items[index];
         }
         EnsureLoaded( index );
         return items[index];
      }
   }

   void EnsureLoaded( int Index ) {
      string line;

      CellItemList NewLine = CreateNewGridLine();
      SourceFile.Seek( itemFilePositions[Index], SeekOrigin.Begin );
      StreamReader Reader = new StreamReader( SourceFile, CurrentEncoding );
      line = Reader.ReadLine();
      if ( line == null ) {
         line = string.Empty;
      }

      if ( ItemSeekHandler != null ) {
         NotifyEventArgs e = new NotifyEventArgs( line, Index );
         ItemSeekHandler( this, e );
         // Handlers may rewrite the line; a null result leaves the slot unloaded and skips the
         // search notification.
         line = e.GetTarget();
         if ( line == null )
            return;
      }

      string lineText = line;
      for ( int Pos = 0 ; Pos < lineText.Length ; Pos++ ) {
         char c = lineText[Pos];
         NewLine.Add( new StyledChar( c ) );
      }

      items[Index] = NewLine;

      if ( MainApp().DoingSearch() )
         AfterAffectingTextItems( new LineRange( Index, Index ) );
   }

   public override void InsertLine( int Index, CellItemList NewItem ) {
      // Inserted lines get offset -1, so they read as empty from the file and culling never drops
      // them.
      itemFilePositions.Insert( Index, -1 );
      base.InsertLine( Index, NewItem );
   }

   public override void RemoveLineRange( int Index, int Count ) {
      itemFilePositions.RemoveRange( Index, Count );
      base.RemoveLineRange( Index, Count );
   }

   public override void Clear() {
      base.Clear();
      itemFilePositions.Clear();
   }

   public override int GetLineLength( int LineNum ) {
      // Unloaded lines report length 0, no text and no comment here, even when the file holds text
      // for them.
      if ( items[LineNum] == null ) return 0;
      return items[LineNum].Count;
   }

   public override bool LineHasText( int LineNum ) {
      if ( items[LineNum] == null ) return false;
      return !string.IsNullOrEmpty( items[LineNum].GetLabel() );
   }

   public override bool LineHasComment( int LineNum ) {
      if ( items[LineNum] == null ) return false;
      return !string.IsNullOrEmpty( items[LineNum].GetTag() );
   }

   public override void Dispose() {
      if ( SourceFile != null ) {
         SourceFile.Dispose();
      }
      CullItemsTimer.Dispose();
   }

   internal void ReleaseLine( int i ) {
      // Drops one cached line unless it is selected; unlike CullItems, it makes no distance or
      // offset check.
      if ( items[i] != null && !items[i].IsSelected() ) {
         items[i] = null;
      }
   }
}
