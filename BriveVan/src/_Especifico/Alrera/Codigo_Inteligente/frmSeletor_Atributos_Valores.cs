/*
 * Dialog that lists the values of one attribute in a checkbox grid and turns the rows the user
 * checks into three strings for the caller. These are an id list such as <3><7>, a label list
 * joined by ' | ', and a filter expression over scatv_id using IN or NOT IN. The eOperador passed
 * to the constructor sets the starting operator and whether the user can change it. The caller
 * sets ID_Atributo and ViewCaption before showing the form, and the grid loads when the form is
 * first shown. The OK button runs Selecionar, which fills the Selecionado_ properties and closes
 * with DialogResult.OK.
 */
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    public partial class frmSeletor_Atributos_Valores : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each member pairs the operator radio group's visibility with its starting value; the
        /// Desabilitado members hide the group, so their starting value cannot be changed.
        /// </summary>
        public enum eOperador
        {
            Desabilitado_Padrao_EQUAL,
            Desabilitado_Padrao_NOT_EQUAL,
            Habilitado_Padrao_EQUAL,
            Habilitado_Padrao_NOT_EQUAL
        }

        /// <summary>
        /// Maps the radio group value to a comparison symbol; any value other than NOT_EQUAL gives
        /// '='.
        /// </summary>
        public string Operador 
        {
            get
            {
                if (radioGroup_Operador.EditValue.ToString() == "EQUAL")
                    return "=";
                else if (radioGroup_Operador.EditValue.ToString() == "NOT_EQUAL")
                    return "!=";
                return "=";
            } 
        }

        public string ID_Atributo { get; set; } = string.Empty;
        public string ID_Regra_Filtro { get; set; } = string.Empty;
        public string ViewCaption { get; set; } = string.Empty;
        /// <summary>
        /// Selecionar appends to these three properties, so any value they already hold stays as a
        /// prefix.
        /// </summary>
        public string Selecionado_Valores { get; set; } = string.Empty;
        public string Selecionado_ActiveFilterCriteria { get; set; } = string.Empty;
        public string Selecionado_Labels { get; set; } = string.Empty;

        public frmSeletor_Atributos_Valores(eOperador operador)
        {
            InitializeComponent();
            Inicializar_Componentes();


            if (operador == eOperador.Desabilitado_Padrao_EQUAL)
            {
                radioGroup_Operador.EditValue = "EQUAL";
                radioGroup_Operador.Visible = false;
            }
            else if (operador == eOperador.Desabilitado_Padrao_NOT_EQUAL)
            {
                radioGroup_Operador.EditValue = "NOT_EQUAL";
                radioGroup_Operador.Visible = false;
            }
            else if (operador == eOperador.Habilitado_Padrao_EQUAL)
            {
                radioGroup_Operador.EditValue = "EQUAL";
                radioGroup_Operador.Visible = true;
            }
            else if (operador == eOperador.Habilitado_Padrao_NOT_EQUAL)
            {
                radioGroup_Operador.EditValue = "NOT_EQUAL";
                radioGroup_Operador.Visible = true;
            }

            // Loading waits for Shown so that properties set between construction and showing,
            // such as ID_Atributo and ViewCaption, are already in place.
            this.Shown += (s, e) =>
            {
                gridControl_Valores.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Valores.CALTARIX_Trabalho_Descansar();
            };
        }

        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Selecionar);

            // Makes the view editable with selection checkboxes and a search panel, which is how
            // the user marks the rows that Selecionar reads.
            var Config_GridView = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Valores, Config_GridView);
        }

        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient Con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_ALRERA_frmSeletor_Atributos_Valores_Carregar");
            // ID_Atributo is sent as the int parameter @scatv_scatr_id; the first returned table
            // becomes the grid source and must contain scatv_id and scatv_nome.
            SP.Adicionar_Parametro("@scatv_scatr_id", System.Data.SqlDbType.Int, ID_Atributo, false);
            Con.Carregar_Stored_Procedure(SP);
            Con.Fechar();

            gridControl_Valores.DataSource = SP.Retorno_DataSet.Tables[0];

            gridView_Valores.ViewCaption = ViewCaption;
        }

        private void Selecionar()
        {
            // With no rows checked the loop does nothing, and only the IN wrapper below is
            // applied, giving empty parentheses.
            var linhasSelecionadas = gridView_Valores.CALTARIX_Pegar_RowHandles(true);
            for (int i = 0; i < linhasSelecionadas.Count; i++)
            {
                // Example: checked rows with ids 3 and 7 named A and B give Selecionado_Valores
                // '<3><7>', Selecionado_Labels 'A | B' and, before wrapping, '3,7'.
                Selecionado_Valores = string.Format("{0}<{1}>", Selecionado_Valores, gridView_Valores.GetRowCellValue(linhasSelecionadas[i], "scatv_id"));

                // The separator is added after every item except the last, so no trailing ' | ' or
                // comma remains.
                if (i < linhasSelecionadas.Count - 1)
                    Selecionado_Labels = string.Format("{0}{1} | ", Selecionado_Labels, gridView_Valores.GetRowCellValue(linhasSelecionadas[i], "scatv_nome"));
                else
                    Selecionado_Labels = string.Format("{0}{1}", Selecionado_Labels, gridView_Valores.GetRowCellValue(linhasSelecionadas[i], "scatv_nome"));

                if (i < linhasSelecionadas.Count - 1)
                    Selecionado_ActiveFilterCriteria = string.Format("{0}{1},", Selecionado_ActiveFilterCriteria, gridView_Valores.GetRowCellValue(linhasSelecionadas[i], "scatv_id"));
                else
                    Selecionado_ActiveFilterCriteria = string.Format("{0}{1}", Selecionado_ActiveFilterCriteria, gridView_Valores.GetRowCellValue(linhasSelecionadas[i], "scatv_id"));
            }

            // In the example, EQUAL gives '[scatv_id] IN (3,7)' and NOT_EQUAL gives 'NOT
            // [scatv_id] IN (3,7)'; the radio group is read directly here rather than through
            // Operador.
            if (radioGroup_Operador.EditValue.ToString() == "EQUAL")
                Selecionado_ActiveFilterCriteria = "[scatv_id] IN (" + Selecionado_ActiveFilterCriteria + ")";
            else if (radioGroup_Operador.EditValue.ToString() == "NOT_EQUAL")
                Selecionado_ActiveFilterCriteria = "NOT [scatv_id] IN (" + Selecionado_ActiveFilterCriteria + ")";

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
