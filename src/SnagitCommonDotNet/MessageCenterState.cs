/*
 * Names the three trial stages that decide what the message center window shows.
 */
namespace SnagitCommonDotNet {
    public enum MessageCenterState {
        Trial,
        EndOfTrialWithExtension,
        EndOfTrialWithoutExtension
    }
}
