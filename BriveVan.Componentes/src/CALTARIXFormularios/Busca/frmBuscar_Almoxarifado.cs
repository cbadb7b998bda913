/*
 * Lets the user pick one stock location from a search lookup and hands it back to the caller. The
 * caller first calls CALTARIX_Carregar, with or without flags, to fill the lookup over a
 * connection that is opened from the logon string and closed once the lookup's load call returns.
 * The confirm button set up in the constructor runs Selecionar, which checks the validator and, if
 * it passes, copies the lookup's choice into Almoxarifado. Setting CALTARIX_Obrigatorio to true
 * adds the lookup's inner control to the validator, and setting it to false removes it again.
 */
using System;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    public partial class frmBuscar_Almoxarifado : XtraForm
    {
        #region Propriedades

        /// <summary>
        /// Stays null until Selecionar passes validation; the caller reads it through Almoxarifado
        /// after the dialog ends.
        /// </summary>
        private BriveVan.Objetos.clsAlmoxarifado myAlmoxarifado;
        public BriveVan.Objetos.clsAlmoxarifado Almoxarifado { get { return myAlmoxarifado; } }

        #endregion Propriedades

        #region Métodos

        public frmBuscar_Almoxarifado()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it hooks Selecionar to a button on the
            // form that the designer has already built.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Loads every kind of stock location by passing Indiferente for all six flags.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            CALTARIX_Carregar(BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente);
        }

        /// <summary>
        /// Each flag is passed through to the lookup to decide whether that kind of stock location
        /// is allowed, required or ignored; an eighth flag is always Indiferente here.
        /// </summary>
        public void CALTARIX_Carregar(BriveVan.Objetos.clsAlmoxarifado.eObr_Almx Vendas, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx Recebimento, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx WIP, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx Terceiros, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx Quarentena, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx Consumo)
        {
            // A new connection is opened for each load and closed right after the lookup's load
            // call returns.
            var Conexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(Conexao, Vendas, Recebimento, WIP, Terceiros, Quarentena, Consumo, BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, null);

            Conexao.Fechar();
        }

        private void Inicializar_Componentes()
        {
            // Only a confirm action is wired here, and it runs Selecionar; no cancel action is
            // passed.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Selecionar, new Action(Selecionar));
        }

        private void Selecionar()
        {
            // If validation fails, the dialog stays open and Almoxarifado keeps its previous
            // value.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            myAlmoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #endregion Métodos

        public bool CALTARIX_Obrigatorio
        {
            set
            {
                myCALTARIX_Obrigatorio = value;
                if (myCALTARIX_Obrigatorio)
                    caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit);
                else
                    caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit);

                // The validator runs again straight after its control list changes, with false as
                // the argument.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
        }
        /// <summary>
        /// The value is passed straight to the lookup; the designer already sets it to true.
        /// </summary>
        public bool CALTARIX_Permitir_Opcao_Todos { set { caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = value; } }
        /// <summary>
        /// Holds the last value written; the default of false means no control is added to the
        /// validator.
        /// </summary>
        private bool myCALTARIX_Obrigatorio = false;
    }
}
