/*
 * Lets the user choose no route, the item's default route, or a custom route of operations built
 * here. The custom route is kept in the public Rota list, which is bound to the grid; each button
 * changes that list, then reassigns the grid's DataSource and refreshes it. The radio group
 * controls the state: only the CUSTOM choice enables the buttons, and any other choice empties the
 * list. Callers read Opcao_Selecionada and Rota, and can preset or lock choices with
 * Selecionar_Opcao and Desabilitar_Opcao.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Producao.Manutencao_OP.Ficha_Circulante;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public partial class uscOP_Atribuir_Rota : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Maps the radio group's string value to the enum. A null value (as left by
        /// Desabilitar_Opcao) or any unknown string reads as Nao_Atribuir.
        /// </summary>
        public eSelecao Opcao_Selecionada
        {
            get
            {
                if (radioGroup_Tipo.EditValue?.ToString() == "NAO")
                    return eSelecao.Nao_Atribuir;
                else if (radioGroup_Tipo.EditValue?.ToString() == "PADRAO")
                    return eSelecao.Padrao;
                else if (radioGroup_Tipo.EditValue?.ToString() == "CUSTOM")
                    return eSelecao.Custom;
                else
                    return eSelecao.Nao_Atribuir;
            }
        }
        /// <summary>
        /// Rows shown in the grid, in route order. It holds data only while CUSTOM is selected,
        /// because every other choice clears it.
        /// </summary>
        public List<Ficha> Rota = new List<Ficha>();

        public uscOP_Atribuir_Rota()
        {
            // InitializeComponent must run first because Inicializar_Componentes works on the
            // controls it creates. The designer sets the value to "NAO" before this handler is
            // attached, so the buttons start disabled because Inicializar_Componentes disables
            // them, not because this handler ran.
            InitializeComponent();

            Inicializar_Componentes();

            radioGroup_Tipo.EditValueChanged += (s, e) =>
            {
                // A null value, set by Desabilitar_Opcao, leaves the button states and Rota as
                // they were.
                if (radioGroup_Tipo.EditValue == null)
                    return;

                simpleButton_Importar.Enabled = radioGroup_Tipo.EditValue.ToString() == "CUSTOM";
                simpleButton_Refazer_Numeracao.Enabled = radioGroup_Tipo.EditValue.ToString() == "CUSTOM";
                simpleButton_Add_Operacao.Enabled = radioGroup_Tipo.EditValue.ToString() == "CUSTOM";
                simpleButton_Excluir_Operacao.Enabled = radioGroup_Tipo.EditValue.ToString() == "CUSTOM";
                simpleButton_Reiniciar_Ficha.Enabled = radioGroup_Tipo.EditValue.ToString() == "CUSTOM";

                // Leaving CUSTOM drops the custom route, so a later read of Rota never returns
                // rows for another choice.
                if (radioGroup_Tipo.EditValue.ToString() != "CUSTOM")
                {
                    Rota.Clear();
                    gridControl_Rota.DataSource = Rota;
                    gridControl_Rota.RefreshDataSource();
                }
            };

            simpleButton_Add_Operacao.Click += (s, e) =>
            {
                Trabalho.Iniciar(true);

                frmFicha_Circulante_Nova_Operacao nova = new frmFicha_Circulante_Nova_Operacao();

                Trabalho.Descansar();

                // A cancelled dialog returns here, before Trabalho.Iniciar is called a second
                // time, so only the first Iniciar/Descansar pair has run.
                if (nova.ShowDialog() != DialogResult.OK)
                    return;

                Trabalho.Iniciar(true);

                ConexaoSqlClient conexao = null;

                try
                {
                    conexao             = new ConexaoSqlClient(Logon.String_Conexao);

                    // Carrega dados atualizados da operação 
                    clsOperacao_Fabril operacao = new clsOperacao_Fabril(Sessao.Sessao_Atual, conexao);
                    // Reloads the operation and the equipment by ID through a new connection, so
                    // the row gets their stored names and key rather than what the dialog held.
                    operacao.ID = nova.Operacao_Fabril.ID;
                    operacao.Carregar();

                    // Carrega dados atualizados do equipamento
                    clsEquipamento equipamento = new clsEquipamento(Sessao.Sessao_Atual, conexao);
                    equipamento.ID = nova.Equipamento.ID;
                    equipamento.Carregar();

                    // Enche a ficha com os dados
                    Ficha ficha = new Ficha();
                    ficha.GridCol_Atividade_ID  = operacao.ID;
                    ficha.GridCol_Atividade_Pkey = operacao.Pkey;
                    ficha.GridCol_Atividade     = operacao.Nome;
                    ficha.GridCol_Equipamento_ID = equipamento.ID;
                    ficha.GridCol_Equipamento   = equipamento.Nome;
                    ficha.GridCol_Tempo_Padrao  = nova.Tempo_Producao;
                    ficha.GridCol_Tempo_Setup   = nova.Tempo_Setup;
                    // Numbers in steps of ten from the current count. For example, with two rows
                    // this gives "30". After a deletion the numbers can skip or repeat until
                    // Refazer Numeração is used.
                    ficha.GridCol_Operacao_Numero = ((Rota.Count + 1) * 10).ToString();
                    ficha.GridCol_Orientacoes_Fabricacao = nova.Orientacao_Fabricacao;

                    Rota.Add(ficha);

                    // Atualiza
                    gridControl_Rota.DataSource = Rota;
                    gridControl_Rota.RefreshDataSource();

                    Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    // Descansar is called here too, so a failed load still ends the
                    // Trabalho.Iniciar started above.
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // The connection is closed only if it was created and is open, which also
                    // covers a failure in the constructor.
                    if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();
                }
            };
            simpleButton_Excluir_Operacao.Click += (s, e) =>
            {
                // A negative handle means no data row has focus.
                if (gridView_Rota.FocusedRowHandle < 0)
                {
                    Mensagem.Exibir_Aviso("Selecione uma operação para excluir.");
                    return;
                }
                if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                    return;

                // Converts the focused view row to a list index, because grouping or filtering can
                // make view positions differ from list positions.
                Rota.RemoveAt(gridView_Rota.GetFocusedDataSourceRowIndex());

                gridControl_Rota.DataSource = Rota;
                gridControl_Rota.RefreshDataSource();
            };
            simpleButton_Reiniciar_Ficha.Click += (s, e) =>
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma reset da ficha?") == DialogResult.No)
                    return;

                Rota.Clear();
                gridControl_Rota.DataSource = Rota;
                gridControl_Rota.RefreshDataSource();
            };
            simpleButton_Refazer_Numeracao.Click += (s, e) =>
            {
                for (int i = 0; i < Rota.Count; i++)
                {
                    // Renumbers in list order as 10, 20, 30 and so on. For example, rows numbered
                    // "10" and "30" become "10" and "20".
                    Rota[i].GridCol_Operacao_Numero = ((i + 1) * 10).ToString();
                }
                gridControl_Rota.DataSource = Rota;
                gridControl_Rota.RefreshDataSource();
            };
        }

        void Inicializar_Componentes()
        {
            var aparencia = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            // Applies the shared grid look; the grid is editable, so cell edits change the Ficha
            // objects in Rota directly.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Rota, aparencia);

            simpleButton_Importar.Enabled = false;
            simpleButton_Refazer_Numeracao.Enabled = false;
            simpleButton_Add_Operacao.Enabled = false;
            simpleButton_Excluir_Operacao.Enabled = false;
            simpleButton_Reiniciar_Ficha.Enabled = false;
        }

        /// <summary>
        /// Setting EditValue raises EditValueChanged, so choosing anything but Custom also clears
        /// Rota. An unknown enum value falls back to "NAO".
        /// </summary>
        public void Selecionar_Opcao(eSelecao selecao)
        {
            if (selecao == eSelecao.Nao_Atribuir)
                radioGroup_Tipo.EditValue = "NAO";
            else if (selecao == eSelecao.Padrao)
                radioGroup_Tipo.EditValue = "PADRAO";
            else if (selecao == eSelecao.Custom)
                radioGroup_Tipo.EditValue = "CUSTOM";
            else
                radioGroup_Tipo.EditValue = "NAO";
        }
        /// <summary>
        /// First clears the selection, which the change handler ignores, then disables one radio
        /// item by index. This relies on the designer's item order NAO, PADRAO, CUSTOM matching the
        /// enum values 0, 1 and 2.
        /// </summary>
        public void Desabilitar_Opcao(eSelecao selecao)
        {
            radioGroup_Tipo.EditValue = null;

            if (selecao == eSelecao.Nao_Atribuir)
                radioGroup_Tipo.Properties.Items[0].Enabled = false;
            else if (selecao == eSelecao.Padrao)
                radioGroup_Tipo.Properties.Items[1].Enabled = false;
            else if (selecao == eSelecao.Custom)
                radioGroup_Tipo.Properties.Items[2].Enabled = false;
        }
        public enum eSelecao
        {
            Nao_Atribuir = 0,
            Padrao = 1,
            Custom = 2
        }
        /// <summary>
        /// One route row. The names of the visible properties match the grid columns' FieldName
        /// values, which is how the grid binds them. The ID and key properties are carried along
        /// but have no column.
        /// </summary>
        public class Ficha
        {
            public int GridCol_Atividade_ID             { get; set; }
            public string GridCol_Atividade_Pkey        { get; set; }
            public string GridCol_Atividade             { get; set; }
            public string GridCol_Equipamento_ID        { get; set; }
            public string GridCol_Equipamento           { get; set; }
            public decimal GridCol_Tempo_Padrao         { get; set; }
            public decimal GridCol_Tempo_Setup          { get; set; }
            /// <summary>
            /// Kept as a string and initialised to empty so the grid shows a blank cell instead of
            /// null.
            /// </summary>
            public string GridCol_Operacao_Numero       { get; set; } = string.Empty;
            public string GridCol_Orientacoes_Fabricacao { get; set; } = string.Empty;
        }
    }
}
