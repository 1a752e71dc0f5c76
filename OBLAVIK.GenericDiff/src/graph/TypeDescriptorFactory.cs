/*
 * Keeps a process-wide registry of type descriptors, plus the per-type and per-pair settings held
 * in TypeDescriptor's static tables. initializeTypeMappings (or initializeElementTypes alone)
 * fills those tables from string rows. get(string) then hands out descriptors only for registered
 * keys, internalGet creates and caches leaf descriptors on demand, and get(TypeDescriptor[])
 * caches composite ones. All state is static and the descriptor cache keeps the first entry stored
 * per key, so resetStatic is the way to start over with a different configuration.
 */
using System;

using OBLAVIK.GenericDiff.utility;

namespace OBLAVIK.GenericDiff.graph
{
    public class TypeDescriptorFactory
    {
        /// <summary>
        /// Reserved keys that initializeElementTypes registers before the configured rows, so
        /// get(string) accepts them; StableMarriage looks up the epsilon key to tell which side of
        /// a candidate is the epsilon element.
        /// </summary>
        public static string Dummy_PairUp_GraphEdge_Key = "GenericDiff_Dummy_PairUp_GraphEdge";
        public static string Dummy_PairUp_GraphNode_Key = "GenericDiff_Dummy_PairUp_GraphNode";
        public static string Epsilon_GraphElem_Key = "GenericDiff_Epsilon_GraphElem";

        /// <summary>
        /// Holds every descriptor created so far, leaf and composite, keyed by its string key; the
        /// same key always yields the same cached object.
        /// </summary>
        private static DictionaryJ<string, TypeDescriptor> elementTypes = new DictionaryJ<string, TypeDescriptor>();

        public static void resetStatic()
        {
            // After this, get(string) throws for every key until initializeElementTypes runs
            // again.
            TypeDescriptorFactory.elementTypes.Clear();
            TypeDescriptor.allowUpdateDistance.Clear();
            TypeDescriptor.compatibleTypes.Clear();
            TypeDescriptor.mappingWeights.Clear();
            TypeDescriptor.noPairUpIdenticalWithOthers.Clear();
            TypeDescriptor.validDistanceElements.Clear();
        }

        public static TypeDescriptor get(string key)
        {
            // Only keys registered by initializeElementTypes pass; internalGet does no such check.
            if (!TypeDescriptor.compatibleTypes.ContainsKey(key))
            {
                throw new InvalidTypeDescriptorException(key);
            }
            return internalGet(key);
        }
        public static TypeDescriptor get(TypeDescriptor[] types)
        {
            // Joins the string form of each type with commas, e.g. types a and b give key "a,b".
            // An empty array leaves key empty, and Substring(0, -1) then throws
            // ArgumentOutOfRangeException.
            string key = "";
            for (int i = 0; i < types.Length; i++)
            {
                key += types[i] + ",";
            }
            key = key.Substring(0, key.Length - 1);

            TypeDescriptor t = TypeDescriptorFactory.elementTypes.get(key);
            if (t == null)
            {
                t = new CompositeTypeDescriptor(types);
                TypeDescriptorFactory.elementTypes.put(key, t);
            }
            return t;
        }

        public static TypeDescriptor internalGet(string key)
        {
            TypeDescriptor t = TypeDescriptorFactory.elementTypes.get(key);
            if (t == null)
            {
                // A new leaf type gets a mapping weight of 1 and no distance updates for pairing
                // with the epsilon element, in both orders "epsilon,key" and "key,epsilon".
                t = new LeafTypeDescriptor(key);
                TypeDescriptorFactory.elementTypes.put(key, t);
                TypeDescriptor.mappingWeights.put(TypeDescriptorFactory.Epsilon_GraphElem_Key + "," + key, 1);
                TypeDescriptor.mappingWeights.put(key + "," + TypeDescriptorFactory.Epsilon_GraphElem_Key, 1);
                TypeDescriptor.allowUpdateDistance.put(TypeDescriptorFactory.Epsilon_GraphElem_Key + "," + key, false);
                TypeDescriptor.allowUpdateDistance.put(key + "," + TypeDescriptorFactory.Epsilon_GraphElem_Key, false);
            }
            return t;
        }

    
        public static void initializeTypeMappings(string[][] compatibleTypes, string[][] mappingWeights)
        {
            TypeDescriptorFactory.initializeElementTypes(compatibleTypes);
            for (int i = 0; i < mappingWeights.Length; i++)
            {
                // Each weight row is [typeA, typeB, weight, allowUpdate] and is stored under
                // "typeA,typeB"; a row with fewer than four entries throws
                // IndexOutOfRangeException.
                string keyPair = mappingWeights[i][0] + "," + mappingWeights[i][1];
                // Parse throws FormatException on malformed text, and double.Parse follows the
                // current culture's decimal separator.
                TypeDescriptor.mappingWeights.put(keyPair, double.Parse(mappingWeights[i][2]));
                TypeDescriptor.allowUpdateDistance.put(keyPair, bool.Parse(mappingWeights[i][3]));
            }
        }

        public static void initializeElementTypes(string[][] compatibleTypes)
        {
            TypeDescriptor.compatibleTypes.put(TypeDescriptorFactory.Dummy_PairUp_GraphEdge_Key, int.MinValue + 1);
            TypeDescriptor.compatibleTypes.put(TypeDescriptorFactory.Dummy_PairUp_GraphNode_Key, int.MinValue + 2);
            TypeDescriptor.compatibleTypes.put(TypeDescriptorFactory.Epsilon_GraphElem_Key, int.MinValue + 3);
            for (int i = 0; i < compatibleTypes.Length; i++)
            {
                // Each row is [type, int, noPairUp flag, distance flags]. The last column is an
                // optional comma list such as "true,false", which becomes {true, false}; null or
                // empty leaves the type with no entry here.
                TypeDescriptor.compatibleTypes.put(compatibleTypes[i][0], int.Parse(compatibleTypes[i][1]));
                TypeDescriptor.noPairUpIdenticalWithOthers.put(compatibleTypes[i][0], bool.Parse(compatibleTypes[i][2]));
                string distanceElement = compatibleTypes[i][3];
                if (distanceElement != null && !distanceElement.Equals(""))
                {
                    string[] data = distanceElement.Split(',');
                    bool[] d1d2 = new bool[data.Length];
                    for (int k = 0; k < data.Length; k++)
                    {
                        d1d2[k] = bool.Parse(data[k]);
                    }
                    TypeDescriptor.validDistanceElements.replace(compatibleTypes[i][0], d1d2);
                }
            }
        }
    }
}
