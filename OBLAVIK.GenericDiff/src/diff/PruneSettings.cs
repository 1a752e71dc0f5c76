/*
 * Groups the knowledge-base name, the left, right and pairup graph names, and the prune
 * configurations into one object whose public fields are assigned once by the constructor.
 */
using System;
using System.Collections.Generic;

namespace OBLAVIK.GenericDiff.diff
{
    public class PruneSettings
    {
        public String kbName;
        public String leftGraphName;
        public String rightGraphName;
        public String pairupGraphName;
        public List<PruneConfiguration> pruneConfigurations;

        public PruneSettings(String kbName, String leftGraphName, String rightGraphName, String pairupGraphName, List<PruneConfiguration> pruneConfigurations)
        {
            this.kbName = kbName;
            this.leftGraphName = leftGraphName;
            this.rightGraphName = rightGraphName;
            this.pairupGraphName = pairupGraphName;
            this.pruneConfigurations = pruneConfigurations;
        }
    }
}
