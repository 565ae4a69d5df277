/*
 * One startup step that performs its work and reports it in a single call.
 */
namespace SolriFen.Startup
{
    internal interface IServiceBox
    {
        void PerformAndReport();
    }
}
