/*
 * Receives a close-button notification together with its publisher and a string.
 */
namespace SolriFen.Events
{
    public interface ICloseBtnEventListener
    {
        void OnNotification(ICloseBtnEventPublisher publisher, string s);
    }
}
