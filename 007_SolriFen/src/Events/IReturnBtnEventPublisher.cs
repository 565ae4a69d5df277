/*
 * Registers and unregisters return-button listeners; NotifyListeners passes a strip type and a
 * string on to them.
 */
namespace SolriFen.Events
{
    public interface IReturnBtnEventPublisher
    {
        void RegisterListener<T>(T listener) where T : IReturnBtnEventListener;
        void UnregisterListener<T>(T listener) where T : IReturnBtnEventListener;
        void NotifyListeners(GUIEnum.ReturnStripType type, string s);
    }
}
