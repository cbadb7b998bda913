/*
 * Holds the option sets passed when loading a drive unit or a folder. Each is a plain class of
 * public boolean fields with defaults, and nothing in this file reads them.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXRepositorioDrive
{
    public class Util
    {
        /// <summary>
        /// These are the unit options. By default the unit is not expanded and the typed all-files
        /// entry is off, while the simple-grid all-files entry is on.
        /// </summary>
        public class CaregarUnidadeParams
        {
            public bool CALTARIX_Expandir_Unidade = false;
            public bool CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
            public bool CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
        }
        /// <summary>
        /// This is the folder counterpart of the unit options, without the expand flag, and it uses
        /// the same defaults for the two all-files entries.
        /// </summary>
        public class CaregarPastaParams
        {
            public bool CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
            public bool CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
        }
    }
}
