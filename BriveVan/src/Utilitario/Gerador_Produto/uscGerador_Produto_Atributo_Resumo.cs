/*
 * Builds a summary of the generator's configured product. On construction it asks the generator to
 * compute its result; on success it fills the read-only formula, code and description fields,
 * binds the item grid and shows the route tab. `myApurado` records that success, and `Validar`
 * checks it before generation may go ahead. Every method reads `myGerador.Apuracao`. The compare
 * button opens a dialog, writes the chosen decision onto the route object held by `Apuracao`, and
 * then redraws the route tab.
 */
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using System;
using System.Drawing;
using System.Linq;

namespace BriveVan.Utilitario.Gerador_Produto
{
    public partial class uscGerador_Produto_Atributo_Resumo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>Gerador do produto configurado</summary>
        private Negocios.Gerador_Produto.Gerador myGerador;
        /// <summary>Indica se a configuração foi apurada com sucesso</summary>
        private bool myApurado;
        /// <summary>Modo de teste: dispensa a validação de permissão ao comparar a rota</summary>
        private bool myModo_Teste;

        public uscGerador_Produto_Atributo_Resumo(Negocios.Gerador_Produto.Gerador gerador, bool bModo_Teste = false)
        {
            // Both fields are set before `Inicializar_Componentes` runs, because that step reads
            // `myGerador`.
            myGerador = gerador;
            myModo_Teste = bModo_Teste;

            // Must come before `Inicializar_Componentes`, since `Preencher_Resumo` writes into the
            // controls created here.
            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Comparar_Rota.Click += (s, e) => Comparar_Rota();
        }

        #region "Inicialização"

        /// <summary>Inicializa</summary>
        private void Inicializar_Componentes()
        {
            try
            {
                // A failure can arrive two ways: as a returned exception or as a thrown one. Both
                // go to the same error display and leave `myApurado` false.
                Exception processamento_falhou = myGerador.Apurar();
                if (processamento_falhou != null)
                {
                    Exibir_Erro_Apuracao(processamento_falhou);
                    return;
                }

                Preencher_Resumo();
                // Set only after the summary has been filled. If `Preencher_Resumo` throws, the
                // catch runs and the flag stays false, so `Validar` refuses to generate.
                myApurado = true;
            }
            catch (Exception ex)
            {
                Exibir_Erro_Apuracao(ex);
            }
        }

        /// <summary>Exibir o erro da apuração</summary>
        private void Exibir_Erro_Apuracao(Exception ex)
        {
            // Hands the exception and this control to the shared error component and shows nothing
            // else. The designer defaults, such as the "Título" caption, stay on screen.
            BriveVan.Componentes.CALTARIXErro.caltarixErro oErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
            oErro.CALTARIX_Processar_Erro(ex, this);
        }

        #endregion

        #region "Preencher Resumo"

        /// <summary>Preencher o resumo da configuração</summary>
        private void Preencher_Resumo()
        {
            simpleLabelItem_Titulo.Text = "Resumo do Configurador";

            memoEdit_Descricao_Tecnica.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular);
            memoEdit_Descricao_Tecnica.Text = myGerador.Apuracao.Descricao_Tecnica;

            textEdit_Formula_Codigo.Text = myGerador.Apuracao.Formula_Codigo;
            textEdit_Codigo.Text = myGerador.Apuracao.Codigo_Final;
            textEdit_Formula_Descricao.Text = myGerador.Apuracao.Formula_Descricao;
            textEdit_Descricao.Text = myGerador.Apuracao.Descricao_Final;

            var formatacoes = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, formatacoes);
            // `Editavel` is True in the settings above, and this call names the only three fields
            // to be edited: discount percentage, final unit price and observations.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Itens, new string[] { "GridCol_Percentual_Desconto", "GridCol_Unitario_Final", "GridCol_Observacoes" });

            // The footer total under the SubTotal column sums the hidden
            // `GridCol_SubTotal_Produto` field, not the displayed `GridCol_SubTotal`.
            gridControl_Itens.DataSource = myGerador.Apuracao.Itens;

            //a coluna de destino só aparece quando algum item é à parte
            gridColumn_Destino.Visible = myGerador.Apuracao.Itens.Any(x => x.GridCol_Linha_A_Parte);

            // Runs only after a successful computation. Otherwise the route tab keeps its designer
            // visibility of Never.
            Preencher_Rota();
        }

        #endregion

        #region "Rota Associada"

        /// <summary>Preencher a aba da rota associada ao produto resultante</summary>
        private void Preencher_Rota()
        {
            // A null route is replaced by an empty instance so the text helpers and flags below
            // can be read. `Comparar_Rota` does not do this and returns on null instead.
            Negocios.Gerador_Produto.Gerador_Rota.clsRota_Escolhida escolha = myGerador.Apuracao.Rota ?? new Negocios.Gerador_Produto.Gerador_Rota.clsRota_Escolhida();
            string situacao = Negocios.Gerador_Produto.Gerador_Rota.Situacao_Texto(escolha);
            string decisao = Negocios.Gerador_Produto.Gerador_Rota.Decisao_Texto(escolha);
            // The decision text goes on its own line, and only when it is not blank.
            if (!decisao.IsNullOrWhiteSpace())
                situacao = situacao + "\r\n" + decisao;

            // The button and its spacer share one visibility so the whole row appears or collapses
            // together.
            LayoutVisibility visibilidade_comparar = escolha.Comparavel ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Rota_Comparar.Visibility = visibilidade_comparar;
            emptySpaceItem_Rota_Comparar.Visibility = visibilidade_comparar;

            // The steps grid is shown only for a found route whose situation is neither
            // Sem_Rota nor Desconhecida.
            bool etapas_na_mao = escolha.Encontrada && escolha.Situacao != Negocios.Gerador_Produto.Gerador_Rota.eSituacao.Sem_Rota && escolha.Situacao != Negocios.Gerador_Produto.Gerador_Rota.eSituacao.Desconhecida;

            if (!escolha.Encontrada)
            {
                labelControl_Rota.Text = situacao;
            }
            else
            {
                // A rule with zero attributes is reported as the generator's default route. For
                // example, `Regra_ID` 7 with `Regra_Qtde_Atributos` 0 gives "Regra nº 7: rota
                // padrão do gerador…". Otherwise the rule's conditions are listed.
                string regra = (escolha.Regra_Qtde_Atributos == 0) ? String.Format("Regra nº {0}: rota padrão do gerador (nenhuma regra mais específica serve).", escolha.Regra_ID) 
                                                                   : String.Format("Regra nº {0}: {1}.", escolha.Regra_ID, escolha.Regra_Condicoes);
                labelControl_Rota.Text = regra + "\r\n" + situacao;
            }

            if (!etapas_na_mao)
            {
                // The steps grid's content is hidden, and its DataSource is not set on this path.
                layoutControlItem_Rota_Etapas.ContentVisible = false;
            }
            else
            {
                BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Etapas, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
                {
                    Editavel = DefaultBoolean.False,
                    Quebrar_Linha_Header = DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DefaultBoolean.True,
                    Exibir_Rodape = DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false,
                    Permitir_Filtrar_Coluna = false
                });

                gridControl_Etapas.DataSource = escolha.Etapas;
            }

            // The route tab is made visible only here, once the summary has been filled.
            layoutControlGroup_Rota.Visibility = LayoutVisibility.Always;
        }

        /// <summary>Comparar a rota com a matriz da regra e registrar a decisão a aplicar ao gerar</summary>
        private void Comparar_Rota()
        {
            Negocios.Gerador_Produto.Gerador_Rota.clsRota_Escolhida escolha = myGerador.Apuracao.Rota;
            // Repeats the `Comparavel` check that controls the button's visibility, and also
            // guards against a missing route.
            if (escolha == null || !escolha.Comparavel)
                return;

            //fora do modo de teste, comparar exige permissão de edição
            if (!myModo_Teste)
            {
                BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
                oRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALRERAIZAR_ROTA");
                // Outside test mode, a failed permission check ends the comparison before any
                // dialog opens.
                if (!oRestricoes.Validar(String.Empty, String.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
                    return;
            }

            // The dialog is disposed when the `using` block ends. Its `Decisao` and `Nova_Padrao`
            // are copied onto the route only when it closes with OK. Any other result leaves the
            // route as it was and skips the redraw.
            using (frmGerador_Rota_Comparacao oTela = new frmGerador_Rota_Comparacao(escolha, myModo_Teste))
            {
                if (oTela.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                escolha.Decisao = oTela.Decisao;
                escolha.Nova_Padrao = oTela.Nova_Padrao;
            }

            // Redraws the tab so the newly recorded decision shows under the situation text.
            Preencher_Rota();
        }

        #endregion

        #region "Funções Públicas"

        /// <summary>Validar a apuração e as quantidades antes de gerar o produto</summary>
        public bool Validar(out string Mensagem)
        {
            Mensagem = string.Empty;

            // Checked first because `Apuracao` is only known to be filled after a successful
            // computation. `Validar_Quantidades` runs only once that holds.
            if (!myApurado)
            {
                Mensagem = "Não foi possível apurar a configuração, então o produto não pode ser gerado. Volte para conferir as escolhas ou cancele o assistente.";
                return false;
            }

            Exception ex_validacao = myGerador.Apuracao.Validar_Quantidades();
            if (ex_validacao != null)
            {
                // Only the exception's message is passed back to the caller, and false signals
                // that generation must not proceed.
                Mensagem = ex_validacao.Message;
                return false;
            }

            return true;
        }

        #endregion
    }
}
