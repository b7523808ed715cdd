/*
 * Extends the Xceed data grid Column with a Tag property that holds any caller-supplied object for
 * the column.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
   using System.Diagnostics.CodeAnalysis;

   using Xceed.Wpf.DataGrid;

   [ExcludeFromCodeCoverage]
   public class ColumnExtended : Column
   {
      private object tag;

      public object Tag
      {
         get
         {
            return this.tag;
         }
         set
         {
            this.tag = value;
         }
      }
   }
}
