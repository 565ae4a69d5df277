using System;
using System.Collections;
using System.Windows.Forms;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
   /// <summary>
   /// Collection of toolbar buttons.
   /// </summary>
   public class ToolBarItems : CollectionBase
   {

      #region constructor
      /// <summary>
      /// Constructor.
      /// </summary>
      public ToolBarItems()
      {
      }
      #endregion

      /// <summary>
      /// Adds the specified <see cref="ToolStripButton"/> to the <see cref="CollectionBase"/>.
      /// </summary>
      /// <param name="aButton">The <see cref="ToolStripButton"/> to be added to the <see cref="CollectionBase"/>.</param>
      public void Add(ToolStripButton aButton)
      {
         List.Add(aButton);
      }


      /// <summary>
      /// Removes the <see cref="ToolStripButton"/> at the specified index from the <see cref="CollectionBase"/>.
      /// </summary>
      /// <param name="index">The zero-based index of the <see cref="ToolStripButton"/> to remove from the <see cref="CollectionBase"/>.</param>
      public void Remove(int index)
      {
         // An out-of-range index shows a message and leaves the list unchanged instead of
         // throwing.
         if (index > Count - 1 || index < 0)
         {
            MessageBox.Show("Index not valid!");
         }
         else
         {
            List.RemoveAt(index);
         }
      }

      /// <summary>
      /// Removes the <see cref="ToolStripButton"/> with the specified btnText from the <see cref="CollectionBase"/>.
      /// </summary>
      /// <param name="btnText">The text of the <see cref="ToolStripButton"/> to remove from the <see cref="CollectionBase"/>.</param>
      public void Remove(string btnText)      
      {
         // Precondition: a button with this text must be stored. A miss yields -1, which
         // List.RemoveAt rejects with ArgumentOutOfRangeException.
         int index = IndexOf(btnText);
         List.RemoveAt(index);         
      }

      /// <summary>
      /// Gets the <see cref="ToolStripButton"/> with the specified btnText from the <see cref="CollectionBase"/>.
      /// </summary>
      /// <param name="btnText">The text of the <see cref="ToolStripButton"/> to get from the <see cref="CollectionBase"/>.</param>
      /// <returns><see cref="ToolStripButton"/> with the specified btnText from the <see cref="CollectionBase"/>.</returns>
      public ToolStripButton Item(string btnText)
      {
         // Same precondition as Remove(string): a missing text yields -1, and List[-1] throws.
         int index = IndexOf(btnText);
         return (ToolStripButton)List[index];
      }

      /// <summary>
      /// Gets the <see cref="ToolStripButton"/> at the specified index from the <see cref="CollectionBase"/>.
      /// </summary>
      /// <param name="Index">The zero-based index of the <see cref="ToolStripButton"/> to get from the <see cref="CollectionBase"/>.</param>
      /// <returns><see cref="ToolStripButton"/> at the specified index from the <see cref="CollectionBase"/>.</returns>
      public ToolStripButton Item(int Index)
      {
         return (ToolStripButton)List[Index];
      }

      /// <summary>
      /// Returns the first button whose Text equals btnText (ordinal, case-sensitive), or -1. With
      /// duplicate texts only the first is found.
      /// </summary>
      public int IndexOf(string btnText)
      {
         int index = -1;
         for (int i = 0; i < List.Count; i++)
         {
            if (((ToolStripButton)List[i]).Text == btnText)
            {
               index = i; break;
            }
         }
         return index;
      }


      /// <summary>
      /// Rows 0 to itemOrder stay where they are; any later row moves up one place.
      /// </summary>
      public void MoveUp(int Index, int itemOrder)
      {
         if (Index > itemOrder)
         {
            // Inserting a second reference shifts the original to Index+1, which is then removed.
            // Example: [A,B,C] with Index 2 becomes [A,C,B,C], then [A,C,B].
            List.Insert(Index-1, List[Index]);
            List.RemoveAt(Index + 1);
         }
      }

      public void MoveDown(int Index, int itemOrder)
      {
         // Moves down one place only when Index < Count - itemOrder, so the last itemOrder places
         // stay.
         if (Index < (List.Count - itemOrder))
         {
            // Inserts at Index+2, then removes at Index. Example: [A,B,C,D] with Index 1 becomes
            // [A,B,C,B,D], then [A,C,B,D]. The second-to-last position appends instead.
            if (Index == List.Count-2)
               List.Add(List[Index]);
            else
               List.Insert(Index + 2, List[Index]);
            List.RemoveAt(Index);
         }
      }
   }
}
