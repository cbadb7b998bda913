/*
 * Wraps a shared search lookup control as a stock-location picker. Every CALTARIX_Carregar
 * overload ends in the one that turns the kind flags into clsAlmoxarifado.clsFiltros, fetches the
 * locations for the logged user and binds the first table. After that load the lookup shows
 * almx_desc and holds almx_pkey as its value, which the Almoxarifado property turns into a
 * clsAlmoxarifado and back.
 */
using System;
using System.ComponentModel;
using System.Data;

using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Stock location filter: the locations the logged user may use (clsAlmoxarifado.Pegar_Almoxarifados), narrowed by
    /// the kind flags (Obrigatorio = only that kind, Proibido = none of that kind, Indiferente = no restriction).
    /// </summary>
    public class CALTARIXFiltro_Almoxarifado_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created once in the constructor; every property and method here hands its work to it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            set => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
        }

        [Browsable(true)]
        [Category("CALTARIX")]
        [DefaultValue(false)]
        public Boolean CALTARIX_ReadOnly
        {
            get => Controle_SearchLookUpEdit.Properties.ReadOnly;
            set => Controle_SearchLookUpEdit.Properties.ReadOnly = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                // Returns null at design time or with nothing selected; otherwise a new object
                // carrying only the key, e.g. EditValue 12 gives Pkey "12".
                if (Controle_SearchLookUpEdit.EditValue == null || DesignTimeHelper.IsInDesignMode(this)) { return null; }
                return new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual) { Pkey = Controle_SearchLookUpEdit.EditValue.ToString() };
            }
            // A null value clears the selection.
            set { Controle_SearchLookUpEdit.EditValue = value?.Pkey; }
        }

        public CALTARIXFiltro_Almoxarifado_searchLookUpEdit()
        {
            // The first argument is empty; the no-selection text comes from the language
            // resources.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, Idioma.CALTARIXFiltro_Almoxarifado_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Almoxarifado", "almx_desc");
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
            Size = new System.Drawing.Size(361, 20);
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The cast picks the clsFilial overload, since a bare null would also fit the Filtros
            // overload's parameter.
            CALTARIX_Carregar(objConexao, (clsFilial)null);
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsFilial objFilial)
        {
            // With all seven flags Indiferente, the list holds every location the user may use, of
            // any kind.
            CALTARIX_Carregar(objConexao, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente,
                              clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, objFilial);
        }

        /// <summary>The kind flags of CALTARIX_Carregar by name; each starts Indiferente.</summary>
        public class Filtros
        {
            public clsAlmoxarifado.eObr_Almx Vendas { get; set; }
            public clsAlmoxarifado.eObr_Almx Recebimento { get; set; }
            public clsAlmoxarifado.eObr_Almx WIP { get; set; }
            public clsAlmoxarifado.eObr_Almx WIP_Picking { get; set; }
            public clsAlmoxarifado.eObr_Almx Terceiros { get; set; }
            public clsAlmoxarifado.eObr_Almx Quarentena { get; set; }
            public clsAlmoxarifado.eObr_Almx Consumo { get; set; }
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, Filtros objFiltros, clsFilial objFilial = null)
        {
            // objFiltros must not be null; its fields go by name into the positional overload,
            // where WIP_Picking comes last.
            CALTARIX_Carregar(objConexao, objFiltros.Vendas, objFiltros.Recebimento, objFiltros.WIP, objFiltros.Terceiros, objFiltros.Quarentena,
                              objFiltros.Consumo, objFiltros.WIP_Picking, objFilial);
        }

        /// <summary>The branch is the one of the connection (the procedure lists the locations of the connection's branch).</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsAlmoxarifado.eObr_Almx Vendas, clsAlmoxarifado.eObr_Almx Recebimento, clsAlmoxarifado.eObr_Almx WIP,
                                      clsAlmoxarifado.eObr_Almx Terceiros, clsAlmoxarifado.eObr_Almx Quarentena, clsAlmoxarifado.eObr_Almx Consumo,
                                      clsAlmoxarifado.eObr_Almx WIP_Picking, clsFilial objFilial)
        {
            // Each parameter goes to the matching De_ field.
            clsAlmoxarifado.clsFiltros objFiltros = new clsAlmoxarifado.clsFiltros
            {
                De_Venda = Vendas, De_Recebimento = Recebimento, De_WIP = WIP, De_WIP_Picking = WIP_Picking,
                De_Terceiros = Terceiros, De_Quarentena = Quarentena, De_Consumo = Consumo
            };

            // Only Tables[0] of the returned DataSet is used.
            clsAlmoxarifado.Pegar_Almoxarifados(out DataSet dsAlmoxarifados, objConexao, GlobalUtil.Logon.Usuario_Logado, objFiltros);

            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(dsAlmoxarifados.Tables[0]);
            // Set after loading: almx_pkey is the value Almoxarifado reads back, and almx_desc is
            // the text shown.
            Controle_SearchLookUpEdit.Properties.DisplayMember = "almx_desc";
            Controle_SearchLookUpEdit.Properties.ValueMember = "almx_pkey";
        }
    }
}
