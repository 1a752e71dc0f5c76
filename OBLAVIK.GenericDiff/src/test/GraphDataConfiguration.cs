/*
 * Bundles four jagged arrays describing element info and composite relations, and offers a factory
 * that checks their shapes before building the object. create requires elementInfoTemplates,
 * elementInfoNone and elementInfoCalculatorKind to have the same number of rows. For every row
 * whose calculator kind entry at index 1 is "vector", the template row and the none row must also
 * have equal lengths. The public constructor skips all of these checks.
 */
using System;

namespace OBLAVIK.GenericDiff.test
{
    public class GraphDataConfiguration
    {
        public string[][] elementInfoTemplates;

        public double[][] elementInfoNone;

        public string[][] elementInfoCalculatorKind;

        public int[][] compositeRelations;

        public static GraphDataConfiguration create(
            String[][] elementInfoTemplates,
            double[][] elementInfoNone,
            String[][] elementInfoCalculatorKind,
            int[][] compositeRelations)
        {
            // Any null array argument other than compositeRelations throws NullReferenceException
            // here or in the loop, before any row is checked.
            if (elementInfoTemplates.Length != elementInfoNone.Length)
            {
                throw new Exception(
                    string.Format("elementInfoTemplates.Length {0} != elementInfoNone.Length {1}", elementInfoTemplates.Length, elementInfoNone.Length));
            }
            if (elementInfoTemplates.Length != elementInfoCalculatorKind.Length)
            {
                throw new Exception(
                    string.Format("elementInfoTemplates.Length {0} != elementInfoCalculatorKind.Length {1}", elementInfoTemplates.Length, elementInfoCalculatorKind.Length));
            }
            for (int i = 0; i < elementInfoTemplates.Length; i++) 
            {
                string[] calculatorKinds = elementInfoCalculatorKind[i];
                // Each kind row needs at least two entries, or this throws
                // IndexOutOfRangeException; rows of any other kind may differ in length from their
                // none row.
                if (calculatorKinds[1].Equals("vector"))
                {
                    if (elementInfoTemplates[i].Length != elementInfoNone[i].Length)
                    {
                        throw new Exception(
                            string.Format("elementInfoTemplates[{2}].Length {0} != elementInfoNone[{2}].Length {1}", elementInfoTemplates[i].Length, elementInfoNone[i].Length, i));
                    }
                }
            }

            // A null compositeRelations is stored as an empty array with zero rows.
            return new GraphDataConfiguration(elementInfoTemplates, elementInfoNone, elementInfoCalculatorKind, compositeRelations != null ? compositeRelations : new int[0][]);
        }
        
        /// <summary>
        /// Stores the four array references as given, so later changes to the caller's arrays show
        /// through.
        /// </summary>
        public GraphDataConfiguration(
            String[][] elementInfoTemplates,
            double[][] elementInfoNone,
            String[][] elementInfoCalculatorKind,
            int[][] compositeRelations)
        {
            this.elementInfoTemplates = elementInfoTemplates;
            this.elementInfoNone = elementInfoNone;
            this.elementInfoCalculatorKind = elementInfoCalculatorKind;
            this.compositeRelations = compositeRelations;
        }
    }
}
