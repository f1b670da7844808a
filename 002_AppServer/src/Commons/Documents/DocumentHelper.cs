/*
 * Opens the focused row of a document grid in the document item form, by that row's Id. It does
 * nothing when no row is focused (handle below zero).
 */
using Data.VO.HR;
using DevExpress.XtraGrid.Views.Grid;
using System;
using Data.VO.HR.HRCommon;

namespace AppServer.Commons.Documents
{
   public class DocumentHelper
   {
      public static void DocumentEdit(ref GridView gvDocumentList)
      {
         if (gvDocumentList.FocusedRowHandle < 0) return;
         Guid ObjectId = ((DocumentVO)gvDocumentList.GetRow(gvDocumentList.FocusedRowHandle)).Id;

         new Commons.Documents.frmDocumentItem().DocumentFormShow(null, null, null, null, ObjectId, false, true);

      }
   }
}
