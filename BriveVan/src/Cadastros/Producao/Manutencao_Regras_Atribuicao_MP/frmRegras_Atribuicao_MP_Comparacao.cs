/*
 * Loads and shows the divergences for a chosen period and an optional OP. The first load runs when
 * the form is shown, and later loads run on the button click or on Enter in the OP box. Atualizar
 * checks the period, then asks Motor_Atribuicao_MP.Pegar_Divergencias for a DataTable between
 * CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar on the grid. Any returned or thrown
 * error goes to Util.Erros.Processar_Erro. On success the table becomes the grid's data source and
 * its row count goes into the window title.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
    /// <summary>
    /// Relatório de comparação entre a Regra Fixa da AZ e o Motor de Atribuição de Materiais:
    /// mostra as partidas que DIVERGIRAM no período (Legado gravou X / Regras fariam Y).
    /// </summary>
    public partial class frmRegras_Atribuicao_MP_Comparacao : DevExpress.XtraEditors.XtraForm
    {
        public frmRegras_Atribuicao_MP_Comparacao()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it configures and wires controls created
            // there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Des.Fechar, () => this.Close(), true);
            gridView_Divergencias.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });

            // Default period is the seven days ending now; opening at 10:00 on the 15th gives
            // 10:00 on the 8th to 10:00 on the 15th.
            caltarixPeriodo_Data.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_Data.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-7);

            simpleButton_Atualizar.Click += (s, e) => Atualizar();
            textEdit_OP.KeyDown += (s, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Enter) Atualizar(); };
            // The first query waits until the form is shown, so it uses the default period set
            // above.
            this.Shown += (s, e) => Atualizar();
        }

        private void Atualizar()
        {
            // With no period, nothing is queried and the grid keeps its previous rows.
            if (!caltarixPeriodo_Data.CALTARIX_Data_Preenchida)
            {
                Util.Mensagem.Exibir_Aviso("Informe o período.");
                return;
            }

            Exception erro = null;
            DataTable dt = null;
            // Descansar sits in finally, so it runs even when the query throws.
            gridControl_Divergencias.CALTARIX_Trabalho_Iniciar();
            try
            {
                // An error can come back as the returned Exception or be thrown; both end up in
                // erro.
                erro = Negocios.Producao.Atribuicao_MP.Motor_Atribuicao_MP.Pegar_Divergencias(
                    caltarixPeriodo_Data.CALTARIX_Data_Inicial, caltarixPeriodo_Data.CALTARIX_Data_Final,
                    textEdit_OP.Text, out dt);
            }
            catch (Exception ex) { erro = ex; }
            finally { gridControl_Divergencias.CALTARIX_Trabalho_Descansar(); }

            // On error the grid and title keep their previous contents.
            if (erro != null) { Util.Erros.Processar_Erro(erro); return; }

            gridControl_Divergencias.DataSource = dt;
            // The count is every row returned, not what remains after grid column filters.
            this.Text = string.Format("Comparação com a Regra Fixa da AZ (transição): {0} divergência(s)", dt.Rows.Count);
        }
    }
}
