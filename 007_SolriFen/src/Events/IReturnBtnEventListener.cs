/*
 * Receives a return notification with its strip type, its publisher and a string.
 */
namespace SolriFen.Events
{
    public interface IReturnBtnEventListener
    {
        void OnNotification(GUIEnum.ReturnStripType type, IReturnBtnEventPublisher publisher, string s);
    }
}
