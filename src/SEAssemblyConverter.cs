/*
 * Converts an assembly into a simplified part file for the method "asm2par_simpl": it builds a
 * simplified assembly from all occurrences unless one already exists, then saves it to the target
 * path. The returned string tells which route was taken, and other methods return the
 * not-implemented message. Any failure inside the conversion becomes a ConvertException.
 */
namespace MultiConvert
{
    using System;
    using SolidEdgeAssembly;
    using MultiConvert.Properties;

    class SEAssemblyConverter : SEDocumentConverter
    {
        AssemblyDocument Document;

        public SEAssemblyConverter( object SolidEdgeDoc, SEApplicationWrapper Base )
        {
            Application = Base;
            Document = ( AssemblyDocument ) SolidEdgeDoc;
            HighlightSets = Document.HighlightSets;
        }

        internal override string convert( string ConvertMethod, string toFileName)
        {
            // Default result, replaced once a branch decides how the conversion went.
            ConversionResult = Resources.MsgConvFailed;

            switch ( ConvertMethod )
            {
                case "asm2par_simpl":
                    try
                    {
                        // An existing simplified assembly is saved as it is; only otherwise is a
                        // new one built.
                        if ( !Document.IsAssemblySimplified )
                        {
                            #region Simplified Assembly Bildung
                            int occ = Document.Occurrences.Count;
                            Occurrence[] middles = new Occurrence[occ];
                            Occurrence[] envelop = new Occurrence[0];

                            double saVal = 0.0;
                            int saType = 0;

                            // Occurrences are 1-based while the array is 0-based: with 3
                            // occurrences, middles[0..2] receive Item(1..3). Each occurrence is
                            // made visible before the simplified assembly is built.
                            for ( int occIndex = 0; occIndex < occ; occIndex++ )
                            {
                                middles[occIndex] = Document.Occurrences.Item( occIndex + 1 );
                                Document.Occurrences.Item( occIndex + 1 ).Visible = true;
                            }

                            // Old simplified data is deleted and everything activated before the
                            // new one is created from all occurrences with an empty envelope list.
                            Document.DeleteSimplifiedAssembly();
                            Document.ActivateAll();

                            // A ref argument must be a variable of exactly type Array, so the
                            // typed arrays are assigned to Array locals first.
                            Array envArray = envelop;
                            Array midArray = middles;

                            Document.CreateOrEditSimplifiedAssembly( saType, ref envArray, saVal, occ, ref midArray );
                            #endregion
                            
                            ConversionResult = Resources.MsgConvByCreatedEnvelope;
                        }
                        else
                        {
                            ConversionResult = Resources.MsgConvByExistingEnvelope;
                        }
                        
                        // Runs on both branches, so the target is written whether the simplified
                        // assembly was just built or already existed.
                        Document.SaveSimplifiedAssemblyAs( toFileName );
                    }
                    catch ( Exception ex )
                    {
                        throw new ConvertException( ex.ToString(), ex );
                    }
                    break;

                default:
                    ConversionResult = Resources.MsgNoConvImplemented;
                    break;
            }
            return ConversionResult;
        }
    }
}
