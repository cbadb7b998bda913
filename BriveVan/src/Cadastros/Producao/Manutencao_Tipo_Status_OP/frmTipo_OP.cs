/*
 * Edits one production-order type: its code, name, quarantine flag and three optional suggested
 * warehouses. The constructor builds the controls, registers Salvar as the save action, and loads
 * the three warehouse pickers over one shared connection. The caller sets ID and then calls
 * Carregar, which reads the record through the business layer and fills the controls. Salvar
 * validates, builds a new Tipo_OP from the controls and hands it to the business layer. On success
 * it closes with DialogResult.OK and the saved ID in ID; on failure the form stays open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP
{
    public partial class frmTipo_OP : XtraForm
    {
        /// <summary>
        /// Key of the record that Carregar reads and Salvar sends. After a successful save it is
        /// replaced by tipo.ID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmTipo_OP()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the controls that method
            // creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Binds the save button to Salvar. The code field is read-only and skipped by Tab, and
            // the name is limited to 60 characters.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.TabStop = false;
            this.textEdit_Nome.Properties.MaxLength = 60;

            // The pickers are loaded before validation is set up. Only the name is checked, so the
            // warehouses may stay empty.
            this.Carregar_Almoxarifados();
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome);
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Carregar_Almoxarifados()
        {
            // Declared outside the try so the finally block can close it. It stays null if the
            // constructor throws, and the ?. then skips the close.
            CALTARIX.ConexaoSqlClient conn = null;
            try
            {
                conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // MP and PA use the same rules. WIP differs only in requiring the WIP flag and
                // leaving WIP_Picking open.
                var regras_MP = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros
                {
                    Recebimento = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Consumo = clsAlmoxarifado.eObr_Almx.Proibido,
                    Vendas = clsAlmoxarifado.eObr_Almx.Indiferente,
                    WIP = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Terceiros = clsAlmoxarifado.eObr_Almx.Proibido,
                    Quarentena = clsAlmoxarifado.eObr_Almx.Proibido,
                    WIP_Picking = clsAlmoxarifado.eObr_Almx.Proibido,
                };
                var regras_WIP = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros
                {
                    Recebimento = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Consumo = clsAlmoxarifado.eObr_Almx.Proibido,
                    Vendas = clsAlmoxarifado.eObr_Almx.Indiferente,
                    WIP = clsAlmoxarifado.eObr_Almx.Obrigatorio,
                    Terceiros = clsAlmoxarifado.eObr_Almx.Proibido,
                    Quarentena = clsAlmoxarifado.eObr_Almx.Proibido,
                    WIP_Picking = clsAlmoxarifado.eObr_Almx.Indiferente,
                };
                var regras_PA = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros
                {
                    Recebimento = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Consumo = clsAlmoxarifado.eObr_Almx.Proibido,
                    Vendas = clsAlmoxarifado.eObr_Almx.Indiferente,
                    WIP = clsAlmoxarifado.eObr_Almx.Indiferente,
                    Terceiros = clsAlmoxarifado.eObr_Almx.Proibido,
                    Quarentena = clsAlmoxarifado.eObr_Almx.Proibido,
                    WIP_Picking = clsAlmoxarifado.eObr_Almx.Proibido,
                };

                // All three pickers share the one connection. Each is loaded with its own rules
                // and then cleared, so nothing is preselected. The clear button lets the user
                // blank a choice again.
                foreach ((var combobox, var regras) in new[] 
                {
                    (caltarixFiltro_Almoxarifado_MP, regras_MP),
                    (caltarixFiltro_Almoxarifado_WIP, regras_WIP),
                    (caltarixFiltro_Almoxarifado_PA, regras_PA),
                })
                {
                    combobox.CALTARIX_Permitir_Opcao_Todos = false;
                    combobox.CALTARIX_Carregar(conn, regras);
                    combobox.CALTARIX_Limpar();
                    combobox.Controle_SearchLookUpEdit.Properties.ShowClearButton = true;
                }
            }
            catch (Exception erro)
            {
                // A load failure is reported but not rethrown, so the form still opens with its
                // pickers empty.
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                conn?.Fechar();
            }
        }

        /// <summary>
        /// Returns false, with the error already reported, if the business call either returns an
        /// exception or throws one. On true, every control reflects the stored record.
        /// </summary>
        public bool Carregar()
        {
            Exception error = null;
            Negocios.Producao.Tipo_Status_OP.Tipos_OP.Tipo_OP tipo = null;
            try
            {
                error = Negocios.Producao.Tipo_Status_OP.Tipos_OP.Carregar(ID, out tipo);
            }
            catch (Exception erro) 
            {
                error = erro;
            }
            if (error != null)
            {
                Util.Erros.Processar_Erro(error);
                return false;
            }

            this.textEdit_Codigo.Text = tipo.ID;
            this.textEdit_Nome.Text = tipo.Nome;
            this.checkEdit_Quarentena.Checked = tipo.Habilitar_Quarentena;
            
            Selecionar_Almoxarifado(caltarixFiltro_Almoxarifado_MP, tipo.Almoxarifado_MP_ID);
            Selecionar_Almoxarifado(caltarixFiltro_Almoxarifado_WIP, tipo.Almoxarifado_WIP_ID);
            Selecionar_Almoxarifado(caltarixFiltro_Almoxarifado_PA, tipo.Almoxarifado_PA_ID);
            
            // Validation runs again after filling, so its state reflects the loaded name.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            return true;
        }

        /// <summary>
        /// A blank or whitespace ID clears the picker; any other value selects a warehouse built
        /// with only Pkey set.
        /// </summary>
        private static void Selecionar_Almoxarifado(CALTARIXFiltro_Almoxarifado_searchLookUpEdit objFiltro, string sAlmoxarifado_ID)
        {
            if (String.IsNullOrWhiteSpace(sAlmoxarifado_ID))
            {
                objFiltro.CALTARIX_Limpar();
            }
            else
            {
                objFiltro.Almoxarifado = new clsAlmoxarifado()
                {
                    Pkey = sAlmoxarifado_ID,
                };
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is chosen. This is the reverse of
        /// Selecionar_Almoxarifado, so a cleared picker is saved as blank.
        /// </summary>
        private static string Almoxarifado_Escolhido(CALTARIXFiltro_Almoxarifado_searchLookUpEdit objFiltro)
        {
            if (objFiltro.Almoxarifado != null)
            {
                return objFiltro.Almoxarifado.Pkey;
            }
            return string.Empty;
        }

        private void Salvar()
        {
            // Stops before anything is built or sent if validation fails.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }
            var tipo = new Negocios.Producao.Tipo_Status_OP.Tipos_OP.Tipo_OP
            {
                ID = this.ID,
                Nome = this.textEdit_Nome.Text,
                Habilitar_Quarentena = this.checkEdit_Quarentena.Checked,
                Almoxarifado_MP_ID = Almoxarifado_Escolhido(caltarixFiltro_Almoxarifado_MP),
                Almoxarifado_WIP_ID = Almoxarifado_Escolhido(caltarixFiltro_Almoxarifado_WIP),
                Almoxarifado_PA_ID = Almoxarifado_Escolhido(caltarixFiltro_Almoxarifado_PA),
            };

            Exception error = null;
            // The finally block ends the busy state whether the save returns, fails or throws.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                error = Negocios.Producao.Tipo_Status_OP.Tipos_OP.Salvar(tipo);
            }
            catch (Exception erro) { error = erro; }
            finally { this.CALTARIX_Trabalho_Descansar(); }

            // An error is reported and the form stays open with the user's entries intact.
            if (error != null)
            {
                Util.Erros.Processar_Erro(error);
                return;
            }
            this.ID = tipo.ID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
