/*
 * Drives the "SolidEdge.Application" COM server for .asm and .psm sources. The constructor
 * attaches to or starts the application and makes it visible; ArrangeApplication saves the alert
 * setting and turns alerts off, and ReArrangeApplication restores it, so the two must run in that
 * order. OpenDocument picks a sheet-metal or assembly converter from the active document type, and
 * that converter keeps a reference back to this wrapper. The highlight methods share the last used
 * highlight set through the HighlightSet field, which CloseDocuments also clears.
 */
namespace MultiConvert
{
    using System;
    using System.Runtime.InteropServices;
    using MultiConvert.Properties;
    using Reflection = System.Reflection;
    using SolidEdgeApp = SolidEdgeFramework;
    using System.Security.Permissions;

    public sealed class SEApplicationWrapper : MultiConvertApplicationWrapper
    {
        /// <summary>
        /// Typed view over the base Application; the value lives in the base property, so
        /// base-class callers share it.
        /// </summary>
        internal new SolidEdgeApp.Application Application
        {
            get { return ( SolidEdgeApp.Application ) base.Application; }
            set { base.Application = value; }
        }

        internal new SEDocumentConverter Document
        {
            get { return ( SEDocumentConverter ) base.Document; }
            set { base.Document = value; }
        }

        SolidEdgeApp.HighlightSet HighlightSet;

        SolidEdgeApp.DISEApplicationEvents_Event SEApplicationEvent;

        /// <summary>
        /// Alert setting saved by SetDisplayAlertsOff; it is false until that runs, so calling
        /// ResetDisplayAlerts first would switch alerts off.
        /// </summary>
        bool DisplayAlerts;
        delegate void ErrorHandler( string errMessage );

        public void ResetDisplayAlerts()
        {
            Application.DisplayAlerts = DisplayAlerts;
        }

        public void SetDisplayAlertsOff()
        {
            DisplayAlerts = Application.DisplayAlerts;
            Application.DisplayAlerts = false;
        }

        [EnvironmentPermission( SecurityAction.LinkDemand, Unrestricted = true )]
        public SEApplicationWrapper()
        {
            // Attaches to a running instance; a COMException, raised when none is running, leads
            // to starting a new one.
            try
            {
                Application = ( SolidEdgeApp.Application ) Marshal.GetActiveObject( "SolidEdge.Application" );
            }
            catch ( COMException )
            {
                Application = new SolidEdgeApplication();
            }

            SEApplicationEvent = ( SolidEdgeApp.DISEApplicationEvents_Event ) Application.ApplicationEvents;

            Application.Visible = true;
        }

        public override void ArrangeApplication()
        {
            SetDisplayAlertsOff();
        }

        public override void OpenDocument( string fromFile )
        {
            try
            {
                Application.Documents.Open( fromFile, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value );

                // The file just opened is taken to be the active document, and its type picks the
                // converter. Weldments use the assembly converter, and any other type leaves
                // Document unset, so Main skips conversion.
                switch ( Application.ActiveDocumentType )
                {
                    case SolidEdgeApp.DocumentTypeConstants.igSheetMetalDocument:
                        Document = new SESheetMetalConverter( Application.ActiveDocument, this );
                        break;

                    case SolidEdgeApp.DocumentTypeConstants.igAssemblyDocument:
                        Document = new SEAssemblyConverter( Application.ActiveDocument, this );
                        break;

                    case SolidEdgeApp.DocumentTypeConstants.igWeldmentAssemblyDocument:
                        Document = new SEAssemblyConverter( Application.ActiveDocument, this );
                        break;
                }
            }
            catch ( COMException e )
            {
                // This single COM error code is reported with the resource message naming the
                // file; every other failure carries the full exception text and keeps the original
                // as inner exception.
                if ( e.ErrorCode == -2147287007 )
                    throw new ConvertException( string.Format( Resources.ExCanNotOpenFile, fromFile ) );
                else
                {
                    throw new ConvertException( e.ToString(), e );
                }
            }
            catch ( Exception e )
            {
                throw new ConvertException( e.ToString(), e );
            }
        }

        public override string ConvertDocument( string convertMethod, string toFileName )
        {
            return Document.convert( convertMethod, toFileName );
        }

        public override void CloseDocuments()
        {
            RemoveHighlight();
            // Closes only the document opened here, which is the active one, after the highlight
            // is cleared.
            ( ( SolidEdgeApp.SolidEdgeDocument ) Application.ActiveDocument ).Close();
        }

        public override void ReArrangeApplication()
        {
            ResetDisplayAlerts();
        }

        public void Highlight( object[] items )
        {
            // The highlight collections here are 1-based, so Item(Count) is the last set; one is
            // created first if none exist.
            if ( Document.HighlightSets.Count == 0 )
                Document.HighlightSets.Add();

            HighlightSet = Document.HighlightSets.Item( Document.HighlightSets.Count );
            Type type;

            foreach ( object faceobject in items )
            {
                try
                {
                    type = faceobject.GetType();
                    // Raw COM geometry is added as is; anything else must be an ISEGeometry
                    // wrapper such as SEFace or SEEdge, whose underlying object is added. A
                    // failing item is skipped without stopping the loop.
                    if ( type.IsCOMObject )
                        HighlightSet.AddItem( faceobject );
                    else
                        HighlightSet.AddItem( ( ( ISEGeometry ) faceobject ).getGeometry() );

                    // Drawn after each item, so items added before a later failure are still
                    // shown.
                    HighlightSet.Draw();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Single-item form of the array overload; any failure, including an item that is neither
        /// COM geometry nor a wrapper, is ignored.
        /// </summary>
        public void Highlight( object item )
        {
            try
            {
                Type type = item.GetType();
                if ( Document.HighlightSets.Count == 0 )
                    Document.HighlightSets.Add();

                HighlightSet = Document.HighlightSets.Item( Document.HighlightSets.Count );

                if ( type.IsCOMObject )
                    HighlightSet.AddItem( item );
                else
                    HighlightSet.AddItem( ( ( ISEGeometry ) item ).getGeometry() );

                HighlightSet.Draw();
            }
            catch { }
        }

        public void RemoveHighlight()
        {
            try
            {
                // Uses the document's last highlight set when none is held yet; a failure there or
                // in RemoveAll is ignored.
                if ( HighlightSet == null )
                    HighlightSet = Document.HighlightSets.Item( Document.HighlightSets.Count );

                HighlightSet.RemoveAll();
            }
            catch
            { }

            // Outside the try, so a failure to get the active window or update its view goes to
            // the caller.
            SolidEdgeApp.Window myWindow = ( SolidEdgeApp.Window ) Application.ActiveWindow;
            myWindow.View.Update();
        }

        public void RemoveHighlight( object item )
        {
            object geomobject;
            Type type = item.GetType();

            if ( type.IsCOMObject )
                geomobject = item;
            else
                geomobject = ( ( ISEGeometry ) item ).getGeometry();

            if ( HighlightSet != null )
            {
                // 1-based scan; only the first matching entry is removed, then the view is
                // refreshed and the method returns. Nothing happens when no set is held or no
                // entry matches.
                for ( int i = 1; i <= HighlightSet.Count; i++ )
                {
                    object o = HighlightSet.Item( i );
                    if ( geomobject.Equals( o ) )
                    {
                        HighlightSet.RemoveItem( i );
                        
                        SolidEdgeApp.Window myWindow = ( SolidEdgeApp.Window ) Application.ActiveWindow;
                        myWindow.View.Update();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Releases the application's COM reference when the wrapper is collected, after clearing
        /// the document and highlight references.
        /// </summary>
        ~SEApplicationWrapper()
        {
            HighlightSet = null;
            Document = null;
            Marshal.ReleaseComObject( Application );
        }
    }
}
