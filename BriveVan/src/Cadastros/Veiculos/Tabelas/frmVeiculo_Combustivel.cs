/*
 * Edits one fuel record in a dialog. Carregar copies a record into the code, name and inactive
 * fields, and the save button set up at construction runs Salvar. Salvar validates the fields,
 * saves a new record built from them while the busy state is shown, then stores the record's ID
 * and closes with OK, so callers read ID after an OK result.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Veiculo;


namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    public partial class frmVeiculo_Combustivel : XtraForm
    {
        #region Construtor da Classe
        public frmVeiculo_Combustivel()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it uses the designer-created controls and
            // validator.
            Inicializar_Componentes();
        }
        #endregion

        #region Componentes
        private void Inicializar_Componentes()
        {
            // *** CALTARIX_Ajustar_Tela_Alreraa ***
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(eTP_Conf.Salvar, Salvar, false);

            textEdit_Nome.Properties.MaxLength = 30;
            // Registers the name box with the validator so Salvar's validation covers it.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        #endregion

        #region Eventos 

        #endregion

        #region Propriedades 
        public int ID { get; private set; }
        #endregion

        #region Metodos
        public void Carregar(BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel item)
        {
            this.ID = item.ID;
            // An ID of zero or less shows null, so the designer's NullText placeholder appears for
            // a record not yet saved.
            textEdit_Codigo.EditValue = item.ID > 0 ? item.ID.ToString() : null;
            textEdit_Nome.Text = item.Nome;
            checkEdit_Inativo.Checked = item.Inativo;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #endregion

        #region Funções

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel oComb = new BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel()
            {
                ID = this.ID,
                Nome = textEdit_Nome.Text,
                Inativo = checkEdit_Inativo.Checked
            };

            // Errors returned by the save call and errors thrown by it both end up here, so one
            // check below handles both.
            Exception excecao = null;

            // *** Iniciar Trabalho ***
            this.CALTARIX_Trabalho_Iniciar();

            try
            {
                excecao = Veiculos_Combustiveis.Salvar(oComb);
            }
            catch (Exception ex)
            {
                excecao = ex;
            }
            finally
            {
                // *** Finalizar Trabalhos ***
                this.CALTARIX_Trabalho_Descansar();
            }

            if (excecao != null)
            {
                // On failure the form stays open and ID keeps its earlier value.
                Util.Erros.Processar_Erro(excecao); return;
            }

            // ID is read back from the saved object so a new record's code reaches the caller.
            this.ID = oComb.ID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
