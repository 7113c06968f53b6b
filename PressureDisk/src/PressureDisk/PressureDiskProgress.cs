/*
 * Callback contract for reporting a long operation's progress and polling for a user abort.
 */
namespace PressureDisk
{
    public interface PressureDiskProgress
    {
        void showProgressStart(int total);
        void showProgressStop();
        void showProgress(int value);
        bool abortRequested();
    }

}
