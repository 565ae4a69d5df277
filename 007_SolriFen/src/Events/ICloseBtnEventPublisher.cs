/*
 * Keeps listeners through register and unregister calls and hands a string to them through
 * NotifyListeners.
 */
namespace SolriFen.Events
{
    public interface ICloseBtnEventPublisher
    {
        void RegisterListener<T>(T listener) where T : ICloseBtnEventListener;
        void UnregisterListener<T>(T listener) where T : ICloseBtnEventListener;
        void NotifyListeners(string s);
    }
}
