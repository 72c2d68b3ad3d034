// Stand-in for the maker's Ac.ProgressBar framework: no progress window here, only the flag of its
// cancel button.
namespace Ac.ProgressBar
{
    public static class Progress
    {
        public static bool CancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            CancelButtonHidden = true;
        }
    }
}
