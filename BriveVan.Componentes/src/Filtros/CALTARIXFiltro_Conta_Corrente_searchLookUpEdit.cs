using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Conta_Corrente_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Inner filter that holds the real editor, options and stored procedure name; assigned
        /// once in the constructor and never replaced.
        /// </summary>
        _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private IContainer components = null;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get => (SearchLookUpEdit)myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }
        /// <summary>
        /// Retorna a conta bancária selecionada.
        /// </summary>
        [Browsable(false)]
        public clsConta_Bancaria Conta_Bancaria
        {
            get
            {
                // A null EditValue means nothing is selected, so no account object is built.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;
                else
                {
                    // In design mode there is no session to attach to, so null is returned. At run
                    // time a new account is tied to the current session with only ID filled:
                    // EditValue 42 or "42" gives ID 42, and a non-numeric value makes
                    // Convert.ToInt32 throw.
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        clsConta_Bancaria objConta = new clsConta_Bancaria(Global.GlobalUtil.Sessao.Sessao_Atual);
                        objConta.ID = Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue);
                        return objConta;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // Only the ID reaches the editor, so other fields of the assigned account are not
                // kept; reading the property back yields a fresh object with just that ID.
                if (value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
                    
            }
        }

        /// <summary>
        /// Indica que tipo deve ser carregado do Combo de Contas Correntes.
        /// </summary>
        public enum eTipo_Conta
        {
            /// <summary>
            /// Contas correntes cadastradas no sistema
            /// </summary>
            Corrente_Exceto_Cheque,
            /// <summary>
            /// Contas correntes de crédito de fornecedor
            /// </summary>
            Credito_Fornecedor,
            /// <summary>
            /// Contas correntes de crédito de clientes
            /// </summary>
            Credito_Cliente,
            /// <summary>
            /// Contas Correntes sem restrição
            /// </summary>
            Corrente
        }
        public CALTARIXFiltro_Conta_Corrente_searchLookUpEdit()
        {            
            InitializeComponent();
            // The inner filter gets an empty first argument and the no-selection text, and is
            // docked to fill so it covers this whole control.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, Idiomas.Idioma.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, eTipo_Conta Tipo_Conta, string sUsuario_Restricao = null)
        {
            // Corrente_Exceto_Cheque uses procedure _00 and Corrente uses _03; both show bank,
            // branch, account number and holder, each caption paired with its result column name.
            if (Tipo_Conta == eTipo_Conta.Corrente_Exceto_Cheque || Tipo_Conta == eTipo_Conta.Corrente)
            {
                if (Tipo_Conta == eTipo_Conta.Corrente_Exceto_Cheque)
                    myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Conta_Corrente_searchLookUpEdit_Carregar_00";
                else
                    myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Conta_Corrente_searchLookUpEdit_Carregar_03";
                
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Banco", "Banco");
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Agência", "bacc_site");
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Conta Nº", "bacc_code");
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Titular", "bacc_owne_name");
            }
            else if (Tipo_Conta == eTipo_Conta.Credito_Fornecedor || Tipo_Conta == eTipo_Conta.Credito_Cliente)
            {
                // Credito_Fornecedor uses procedure _01 and Credito_Cliente uses _02; both show
                // code, name, company name and CPF/CNPJ columns.
                if (Tipo_Conta == eTipo_Conta.Credito_Fornecedor)
                    myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Conta_Corrente_searchLookUpEdit_Carregar_01";
                else
                    myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Conta_Corrente_searchLookUpEdit_Carregar_02";

                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "Codigo");
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "Nome");
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Razão Social", "Razao_Social");
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("CPF/CNPJ", "CPF_CNPJ");
            }

            // Only Corrente with a non-blank user runs the procedure here with @cuse_pkey; a blank
            // or whitespace-only user, or any other kind, takes the plain load below.
            // Stored_Procedure was set above, so the procedure object is built from the chosen
            // name.
            if (Tipo_Conta == eTipo_Conta.Corrente && (!string.IsNullOrWhiteSpace(sUsuario_Restricao)))
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure(myCALTARIXFiltro_SearchLookUp.Stored_Procedure);
                objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, sUsuario_Restricao, false);
                // The result is read as a DataSet, and only its first table is passed on, so the
                // procedure must return at least one result set.
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objSP.Retorno_DataSet.Tables[0]);
            }
            else
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Conta_Corrente_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new Size(361, 75);
            this.ResumeLayout(false);
        }

    }
}
