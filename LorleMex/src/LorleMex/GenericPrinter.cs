/*
 * Prints one image to a named Windows printer through System.Drawing printing, and reports through
 * WMI whether a named printer can be used. The static Print entry takes a local file path and
 * stretches the image over the whole page, while Prints takes an HTTP location and scales the
 * image with Scaling's FILL mode, covering the page and keeping its aspect. Each entry first
 * checks the image's size and skips it on 0, then builds a GenericPrintJob. That job configures a
 * PrintDocument and stores the image location in DocumentName, which the page handler reads back
 * to load, rotate and draw the image. Failures are logged through Logger, not thrown.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;

using MelmeVik;

namespace LorleMex
{
   public class GenericPrinter
   {
      /// <summary>
      /// Indexed by the Win32_Printer PrinterStatus value less one (1 is Other), so the order of
      /// entries must not change; values past the end are skipped.
      /// </summary>
      private static readonly string[] PStatus = {
                                                    "Other",
                                                    "Unknown",
                                                    "Idle",
                                                    "Printing",
                                                    "WarmUp",
                                                    "Stopped Printing",
                                                    "Offline"
                                                };

      /// <summary>
      /// Indexed by the Win32_Printer PrinterState value less one (0 is Idle, which is skipped),
      /// so the order of entries must not change; values outside the array are skipped.
      /// </summary>
      private static readonly string[] PState = {
                                                    "Paused",
                                                    "Error",
                                                    "Pending Deletion",
                                                    "Paper Jam",
                                                    "Paper Out",
                                                    "Manual Feed",
                                                    "Paper Problem",
                                                    "Offline",
                                                    "IO Active",
                                                    "Busy",
                                                    "Printing",
                                                    "Output Bin Full",
                                                    "Not Available",
                                                    "Waiting",
                                                    "Processing",
                                                    "Initialization",
                                                    "Warming Up",
                                                    "Toner Low",
                                                    "No Toner",
                                                    "Page Punt",
                                                    "User Intervention Required",
                                                    "Out of Memory",
                                                    "Door Open",
                                                    "Server_Unknown",
                                                    "Power Save"
                                                };

      /// <summary>
      /// Holds one print request's settings; Print or Prints builds a PrintDocument from them, and
      /// the matching handler draws the image when the document prints.
      /// </summary>
      public class GenericPrintJob
      {
         private readonly EOrientation _orientation;
         private readonly string _paperSize;
         private readonly string _paperSource;
         private readonly string _printerName;
         private readonly short _quantity;
         private readonly string _imgPath;

         public GenericPrintJob( string imgPath, string printerName, EOrientation orientation, string paperSize, string paperSource, short quantity )
         {
            _imgPath = imgPath;
            _printerName = printerName;
            _orientation = orientation;
            _paperSize = paperSize;
            _paperSource = paperSource;
            _quantity = quantity;
         }

         /// <summary>
         /// Hooks PrintPage as the page handler, applies the stored settings and prints; any
         /// exception from setup or printing is logged rather than rethrown.
         /// </summary>
         public void Print()
         {
            try
            {
               using( PrintDocument doc = new PrintDocument() )
               {
                  doc.PrintPage += PrintPage;
                  doc.PrinterSettings.PrinterName = _printerName;
                  doc.PrintController = new StandardPrintController();
                  doc.DefaultPageSettings.Landscape = _orientation == EOrientation.Landscape;

                  // Takes the first installed paper size whose name equals _paperSize exactly;
                  // when none matches, including for a null name, the printer's default size
                  // stays.
                  foreach( PaperSize pSize in doc.PrinterSettings.PaperSizes.Cast<PaperSize>().Where( pSize => pSize.PaperName == _paperSize ))
                  {
                     doc.DefaultPageSettings.PaperSize = pSize;
                     break;
                  }

                  // A blank or null source keeps the printer's default tray; otherwise the first
                  // source with that exact name is used, and an unknown name also keeps the
                  // default.
                  if( !string.IsNullOrWhiteSpace( _paperSource ) )
                  {
                     foreach( PaperSource pSource in doc.PrinterSettings.PaperSources.Cast<PaperSource>().Where( pSource => pSource.SourceName == _paperSource ))
                     {
                        doc.DefaultPageSettings.PaperSource = pSource;
                        break;
                     }
                  }

                  // Copies are requested through the printer settings; the page handler itself
                  // draws only a single page.
                  doc.DefaultPageSettings.PrinterSettings.Copies = _quantity;
                  // DocumentName doubles as the image location: the page handler takes it back
                  // from the sender and opens it with WebRequest, so it must be a path or URI that
                  // WebRequest accepts.
                  doc.DocumentName = _imgPath;

                  doc.Print();
               }
            }
            catch( Exception ex )
            {
               Logger.Log.Error( "" , ex );
            }

         }

         /// <summary>
         /// Same setup as Print, but hooks PrintPages, which scales the image to cover the page
         /// instead of stretching it.
         /// </summary>
         public void Prints()
         {
            try
            {
               using( PrintDocument doc = new PrintDocument() )
               {
                  doc.PrintPage += PrintPages;
                  doc.PrinterSettings.PrinterName = _printerName;
                  doc.PrintController = new StandardPrintController();
                  doc.DefaultPageSettings.Landscape = _orientation == EOrientation.Landscape;

                  foreach( PaperSize pSize in doc.PrinterSettings.PaperSizes.Cast<PaperSize>().Where( pSize => pSize.PaperName == _paperSize ))
                  {
                     doc.DefaultPageSettings.PaperSize = pSize;
                     break;
                  }

                  if( !string.IsNullOrWhiteSpace( _paperSource ) )
                  {
                     foreach( PaperSource pSource in doc.PrinterSettings.PaperSources.Cast<PaperSource>().Where( pSource => pSource.SourceName == _paperSource ))
                     {
                        doc.DefaultPageSettings.PaperSource = pSource;
                        break;
                     }
                  }

                  doc.DefaultPageSettings.PrinterSettings.Copies = _quantity;
                  doc.DocumentName = _imgPath;
                  doc.Print();
               }
            }
            catch( Exception ex )
            {
               Logger.Log.Error( "" , ex );
            }
         }

         /// <summary>
         /// Page handler for Prints: reloads the image from DocumentName on each call, picks the
         /// page rectangle, turns the image to match the page's orientation, then draws it scaled
         /// with FILL, centred, with any overflow falling outside the page. Errors are logged, and
         /// the page ends with whatever was drawn.
         /// </summary>
         private void PrintPages( object sender , PrintPageEventArgs e )
         {
            PrintDocument doc = sender as PrintDocument;
            if( doc == null )
               return;

            try
            {
               // 从实际目标图像中获取信息
               using( WebResponse response = WebRequest.Create( doc.DocumentName ).GetResponse() )
               using( System.Drawing.Image image = System.Drawing.Image.FromStream( response.GetResponseStream() ) )
               {
                  // Mono leaves VisibleClipBounds empty while printing and reports a landscape
                  // page's bounds unturned, so the page's size then comes from PageBounds, turned.
                  System.Drawing.RectangleF page = e.Graphics.VisibleClipBounds.IsEmpty ? e.PageBounds : e.Graphics.VisibleClipBounds;
                  // Swapping width and height turns a portrait-shaped rectangle into a landscape
                  // one; the origin is reset to 0,0, so any offset in the source rectangle is
                  // dropped.
                  if( e.PageSettings.Landscape && page.Width < page.Height )
                     page = new System.Drawing.RectangleF( 0 , 0 , page.Height , page.Width );
                  // rotate

                  if( page.Width > page.Height )
                  {
                     // Turns the image a quarter turn when its shape disagrees with the page: a
                     // landscape page wants a wide image, and any other page, a square one
                     // included, wants a tall image; square images are never turned.
                     if( image.Height > image.Width )
                        image.RotateFlip( System.Drawing.RotateFlipType.Rotate90FlipNone );
                  }
                  else
                  {
                     if( image.Height < image.Width )
                        image.RotateFlip( System.Drawing.RotateFlipType.Rotate90FlipNone );
                  }


                  // image位置调整大小 符合PrintDocument尺寸
                  System.Drawing.Rectangle newRect = Scaling.GetScaleRect( new System.Drawing.Rectangle( 0 , 0 , image.Width , image.Height ) , new System.Drawing.Rectangle( 0 , 0 , Convert.ToInt32( page.Width ) , Convert.ToInt32( page.Height ) ) , Scaling.ScaleAspect.FILL );

                  // Example: a 400x200 image on an 800x1100 page is first turned to 200x400; since
                  // 200/800 is not above 400/1100, FILL takes scale 800/200 = 4, so the image is
                  // drawn 800x1600 at y = -250, cutting 250 from top and bottom.
                  e.Graphics.DrawImage( image , newRect );
               }

               // Only one page is printed per run.
               e.HasMorePages = false;
            }
            catch ( Exception ex )
            {
               Logger.Log.Error( "" , ex );
            }
         }

         /// <summary>
         /// Page handler for Print: same loading, page sizing and rotation as PrintPages, but the
         /// image is stretched over the full page rectangle, so its aspect ratio is lost when it
         /// differs from the page's.
         /// </summary>
         private void PrintPage( object sender , PrintPageEventArgs e )
         {
            PrintDocument doc = sender as PrintDocument;
            if( doc == null )
               return;

            try
            {
               using( WebResponse response = WebRequest.Create( doc.DocumentName ).GetResponse() )
               using( System.Drawing.Image image = System.Drawing.Image.FromStream( response.GetResponseStream() ) )
               {
                  // Mono leaves VisibleClipBounds empty while printing and reports a landscape
                  // page's bounds unturned, so the page's size then comes from PageBounds, turned.
                  System.Drawing.RectangleF page = e.Graphics.VisibleClipBounds.IsEmpty ? e.PageBounds : e.Graphics.VisibleClipBounds;
                  if( e.PageSettings.Landscape && page.Width < page.Height )
                     page = new System.Drawing.RectangleF( 0 , 0 , page.Height , page.Width );
                  if( page.Width > page.Height )
                  {
                     if( image.Height > image.Width )
                        image.RotateFlip( System.Drawing.RotateFlipType.Rotate90FlipNone );
                  }
                  else
                  {
                     if( image.Height < image.Width )
                        image.RotateFlip( System.Drawing.RotateFlipType.Rotate90FlipNone );
                  }

                  // Example: a 1000x700 image on an 1100x850 landscape page is not turned, and is
                  // drawn 1100x850 from the corner, stretched unevenly in width and height.
                  System.Drawing.Rectangle newRect = new System.Drawing.Rectangle(0 , 0 , Convert.ToInt32( page.Width ) , Convert.ToInt32( page.Height ));

                  e.Graphics.DrawImage( image , newRect );
               }
               e.HasMorePages = false;
            }
            catch( Exception ex )
            {
               Logger.Log.Error( "" , ex );
            }
         }

      }

      /// <summary>
      /// Returns the local file's length in bytes, or 0 when no existing file has that path, so
      /// Print treats a missing file and an empty one alike.
      /// </summary>
      private static long GetFileSize( string sFullName )
      {
         long lSize = 0;
         if( File.Exists( sFullName ) )
         {
            FileInfo info = new FileInfo( sFullName );
            lSize = info.Length;
         }
         return lSize;
      }

      /// <summary>
      /// Requests the URL and returns the response's Content-Length; any failure, including a
      /// non-HTTP URL failing the cast, yields 0. A server that sends no length gives -1, which
      /// Prints does not treat as empty.
      /// </summary>
      private static long GetRemoteHTTPFileSize( string sURL )
      {
         try
         {
            using( HttpWebResponse response = ( HttpWebResponse ) ( ( HttpWebRequest ) WebRequest.Create( sURL ) ).GetResponse() )
            {
               return response.ContentLength;
            }
         }
         catch
         {
            return 0;
         }
      }

      /// <summary>
      /// Prints a local image file; a missing or empty file is logged at Info level and nothing is
      /// printed.
      /// </summary>
      public static void Print( string imgPath , string printerName , EOrientation orientation , string paperSize , string paperSource , short quantity = 1 )
      {
         if( GetFileSize( imgPath ) == 0 )
         {
            Logger.Log.Info( imgPath + " : (The picture size is 0KB)" );
            return;
         }
         new GenericPrintJob( imgPath , printerName , orientation , paperSize , paperSource , quantity ).Print();
      }

      /// <summary>
      /// Prints an image fetched over HTTP; the URL is requested once here to check the size, and
      /// again in the page handler to load the image.
      /// </summary>
      public static void Prints( string imgPath , string printerName , EOrientation orientation , string paperSize , string paperSource , short quantity = 1 )
      {
         if( GetRemoteHTTPFileSize( imgPath ) == 0 )
         {
            Logger.Log.Info( imgPath + " : (The picture size is 0KB)" );
            return;
         }

         // uri
         new GenericPrintJob( imgPath , printerName , orientation , paperSize , paperSource , quantity ).Prints();
      }

      /// <summary>
      /// Searches all Win32_Printer entries for the name and reports Online only when that printer
      /// is found, is not marked WorkOffline, and none of its PrinterState or PrinterStatus values
      /// hits a rejected entry. A value outside the name arrays is skipped rather than rejected; a
      /// name that matches nothing, or an empty printer list, gives Offline.
      /// </summary>
      public static PrinterState GetPrinterStatus( string printername )
      {

         // Starts as offline, so that a name matching no printer falls through to Offline at the
         // end.
         bool isOffLine = true;

         using( var searcher = new ManagementObjectSearcher( @"SELECT * FROM Win32_Printer" ) )
         using( ManagementObjectCollection collection = searcher.Get() )
         {
            if( collection == null || collection.Count == 0 )
               return PrinterState.Offline;

            foreach( ManagementObject printer in collection )
            {
               using( printer )
               {
                  //判断打印机是否在线状态  
                  if( !printername.ToLower().Equals( printer[ "Name" ].ToString() , StringComparison.InvariantCultureIgnoreCase ) )
                     continue;

                  // WorkOffline is compared as text; any value other than true lets the property
                  // checks run.
                  isOffLine = printer[ "WorkOffline" ].ToString().Equals( "true" , StringComparison.InvariantCultureIgnoreCase );
                  if( !isOffLine )
                  {

                     foreach( PropertyData property in printer.Properties )
                     {
                        if( property.Name == "PrinterState" )
                        {

                           // PrinterState 0 maps to -1 and is skipped; for example 10 maps to
                           // index 9, Busy, which is accepted, while 4 maps to Paper Jam and
                           // returns Offline at once.
                           int i = Convert.ToInt32( property.Value ) - 1;

                           if( i < 0 || i >= PState.Length ) 
                              continue;
                           // Busy, Printing, Output Bin Full, Waiting, Paused and Processing count
                           // as usable; the empty branch lets the loop go on to the next property.
                           if( "Busy".Equals( PState[ i ] , StringComparison.InvariantCultureIgnoreCase ) ||
                               "Printing".Equals( PState[ i ] , StringComparison.InvariantCultureIgnoreCase ) ||
                                  "Output Bin Full".Equals( PState[ i ] , StringComparison.InvariantCultureIgnoreCase ) ||
                                  "Waiting".Equals( PState[ i ] , StringComparison.InvariantCultureIgnoreCase ) ||
                                  "Paused".Equals( PState[ i ] , StringComparison.InvariantCultureIgnoreCase ) ||
                                  "Processing".Equals( PState[ i ] , StringComparison.InvariantCultureIgnoreCase ) )
                           {
                           }
                           else
                           {
                              return PrinterState.Offline;
                           }

                        }
                        else if( property.Name == "PrinterStatus" )
                        {
                           // Example: PrinterStatus 3 gives index 2, Idle, and passes; 7 gives
                           // index 6, Offline, and 2 gives Unknown, and both return Offline.
                           int i = Convert.ToInt32( property.Value ) - 1;


                           if( i < 0 || i >= PStatus.Length ) 
                              continue;
                           if( !"Idle".Equals( PStatus[ i ] , StringComparison.InvariantCultureIgnoreCase ) && !"Printing".Equals( PStatus[ i ] , StringComparison.InvariantCultureIgnoreCase ) && !"Stopped Printing".Equals( PStatus[ i ] , StringComparison.InvariantCultureIgnoreCase ) )
                           {
                              return PrinterState.Offline;
                           }
                        }

                     }//end property

                  } //end if workoffline

                  // Only the first printer whose name matches is examined.
                  break;
               }
            }
         }

         if( !isOffLine )
         {
            return PrinterState.Online;
         }


         return PrinterState.Offline;
      }

      /// <summary>
      /// Landscape sets the page to landscape; Portrait leaves it portrait.
      /// </summary>
      public enum EOrientation
      {
         Landscape,
         Portrait
      }

      /// <summary>
      /// Result of GetPrinterStatus, which reports only these two outcomes.
      /// </summary>
      public enum PrinterState
      {
         /// <summary>
         /// 正常
         /// </summary>
         Online = 0,

         /// <summary>
         /// 离线
         /// </summary>
         Offline = 1,
      }
   }
}
