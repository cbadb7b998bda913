/*
 * Carries one node's data between the tree walker and its handler. Node_Pai goes in as the parent
 * of the new entry and is read back afterwards as the parent for that entry's children.
 */
using BriveVan.Objetos;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Drawing;

namespace BriveVan.Componentes.CALTARIXFichaTecnicaTreeList
{
    public class CALTARIX_AddNode_EventArgs : EventArgs
    {
        public string Descricao { get; set; } = string.Empty;

        public clsProduto_Ficha_Tecnica_Item Ficha_Tecnica_Item { get; set; }

        public decimal Quantidade_Total_Requerida { get; set; }

        public TreeListNode Node_Pai { get; set; }

        public Image Icone { get; set; }
        public int Icone_Indice { get; set; }
    }
}
