using OBLAVIK.PRTS.LTS;
using OBLAVIK.RTS.GUI;

namespace OBLAVIK.PRTS.GUI
{
    /// <summary>
    /// The model-checking window of a PRTS model: the real-time one of OBLAVIK.RTS (its check before
    /// a timed refinement included); a probabilistic assertion shows its probabilities.
    /// </summary>
    public class PRTSModelCheckingForm : RTSModelCheckingForm
    {
        public PRTSModelCheckingForm(string tabName, Specification spec)
            : base(tabName, spec)
        {
        }
    }
}
