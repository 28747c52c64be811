/*
 * Declares an empty interface that the message center view model stores as its controller.
 */
namespace SnagitCommonDotNet {
    public interface IMessageCenterController {
    }
}
