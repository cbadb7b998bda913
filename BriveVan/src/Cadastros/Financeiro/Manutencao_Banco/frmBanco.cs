/*
 * Edit dialog for one bank record, with a code of up to three characters and a name of up to
 * forty. To edit an existing record, the caller sets ID and calls Carregar before showing the
 * form; Carregar fills the fields and locks the code. Salvar validates, saves through Bancos, then
 * keeps the resulting ID and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Banco
{
    public partial class frmBanco : XtraForm
    {
        /// <summary>
        /// Empty means a new record; it is read back after a successful save.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmBanco()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Hands the Salvar method to the form helper as the action for the Salvar
            // configuration.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar,
                                    Salvar, false);
            textEdit_Codigo.Properties.MaxLength = 3;
            textEdit_Nome.Properties.MaxLength =  40;

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public bool Carregar()
        {
            Exception myEx = null;
            Negocios.Financeiro.Banco.Bancos.Banco myBanco = null;
            try
            {
                myEx = Negocios.Financeiro.Banco.Bancos.Carregar(this.ID,
                    out myBanco, null);
            }
            catch (Exception ex)
            {
                myEx = ex;
            }

            // Errors returned by Bancos.Carregar and exceptions it throws take the same path;
            // false tells the caller the form has no data to show.
            if (myEx != null)
            {
                Util.Erros.Processar_Erro(myEx);
                return false;
            }

            textEdit_Codigo.Text = myBanco.Codigo;
            textEdit_Nome.Text = myBanco.Nome;

            // Once loaded, the code is fixed: it leaves validation, becomes read-only and is
            // skipped by Tab, so only the name stays editable.
            caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Codigo);

            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_Codigo.TabStop = false;
            
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            return true;
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            Negocios.Financeiro.Banco.Bancos.Banco myBanco = new Negocios.Financeiro.Banco.Bancos.Banco()
            {
                ID = this.ID,
                Codigo = textEdit_Codigo.Text,
                Nome = textEdit_Nome.Text,
            };

            Exception myEx = null;
            // Trabalho_Descansar sits in finally, so it follows every Trabalho_Iniciar even when
            // Bancos.Salvar throws.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                myEx = Negocios.Financeiro.Banco.Bancos.Salvar(myBanco,
                    null);
            }
            catch (Exception ex)
            {
                myEx = ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            if (myEx != null)
            {
                Util.Erros.Processar_Erro(myEx);
                return;
            }
            
            // Reads the ID back from the object that was sent, so any ID assigned to it during
            // saving reaches the caller.
            this.ID = myBanco.ID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
