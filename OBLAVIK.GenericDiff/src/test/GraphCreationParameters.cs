/*
 * Holds three public graph-creation settings that default to false, null and false; the
 * constructor does nothing.
 */
namespace OBLAVIK.GenericDiff.test
{
    public class GraphCreationParameters
    {
        public bool createQualifiedGraphNode = false;

        public string containmentRelation = null;

        public bool encapsulateInMatchedGraphNode = false;


        public GraphCreationParameters()
        {

        }

    }
}
