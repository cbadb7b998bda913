/*
 * Holds shared values for statement import: three fixed note texts, each starting with "SISTEMA:",
 * covering interest, settlement and discount, plus an enum separating payable from receivable
 * titles.
 */
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;

using myObjetos = BriveVan.Objetos;

namespace BriveVan.Financeiro
{
    public class Util_Importacao_Extrato
    {
        /// <summary>
        /// Public const text is copied into calling assemblies at compile time, so changing it
        /// requires rebuilding them.
        /// </summary>
        public const string cntMsg_Juros = "SISTEMA: Aumento por Juros gerado via importação de extrato";
        public const string cntMsg_Quitacao = "SISTEMA: Título baixado via importação de extrato";
        public const string cntMsg_Desconto = "SISTEMA: Desconto via importação de extrato";

        /// <summary>
        /// With no explicit values, Pagar is 0 and Receber is 1.
        /// </summary>
        public enum eTipo_Titulo
        {
            Pagar,
            Receber
        }
    }
}
