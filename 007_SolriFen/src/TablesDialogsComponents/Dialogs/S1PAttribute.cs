/*
 * Holds a file name and an in-use flag, both settable after construction.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class S1PAttribute : IS1PAttribute
    {
        /// <summary>
        /// Starts empty until a constructor assigns it; a null passed in is stored as given.
        /// </summary>
        private string fileName = string.Empty;
        private bool isS1PUse = false;

        public S1PAttribute(string fileName, bool isS1PBeingUsed)
        {
            this.fileName = fileName;
            this.isS1PUse = isS1PBeingUsed;
        }

        /// <summary>
        /// This constructor leaves IsS1PUse at false.
        /// </summary>
        public S1PAttribute(string fileName)
        {
            this.fileName = fileName;
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public bool IsS1PUse
        {
            get { return isS1PUse; }
            set { isS1PUse = value; }
        }
    }
}
