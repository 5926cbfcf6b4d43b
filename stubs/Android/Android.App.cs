// Stand-in for Mono.Android's Android.App namespace (Android does not run here). The host (a test
// or the example program) plays Android's part by calling the lifecycle methods itself.
using Android.OS;

namespace Android.App
{
    public partial class Activity : Android.Content.Context
    {
        /// <summary>What Android calls when it creates the activity.</summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>Lets the host run the creation as Android would.</summary>
        public void PerformCreate(Bundle savedInstanceState)
        {
            Application.CurrentActivity = this;
            OnCreate(savedInstanceState);
        }
    }
}
