// Written from its callers: uscConfigurador_Atributos opens it (Atributo_Scatr_ID, Carregar) for an attribute that has no
// editor of its own; it is the sibling of uscConfigurador_Atributos_Valores_Comprimento without the belt types: the values
// of one attribute (loaded through sp_ALRERA_frmSeletor_Atributos_Valores_Carregar, as the value pickers of this folder
// load them), each changed cell written back to Alrera_Atributos_Valores as the sibling writes it.
namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    using CALTARIX;
    using BriveVan.Componentes.Extensoes;
    using static BriveVan.Util;

    //--------------------------------------------------------------------------------------------------
    public class uscConfigurador_Atributos_Valores_Generico : System.Windows.Forms.UserControl
    {
        protected DevExpress.XtraGrid.GridControl gridControl_Valores = new DevExpress.XtraGrid.GridControl();
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();

        /// <summary>The fields released for editing, with the type each is written with.</summary>
        protected virtual System.Collections.Generic.Dictionary<string, SQLEdit.eSQLEdit_DataType> Campos_Editaveis { get; } = new System.Collections.Generic.Dictionary<string, SQLEdit.eSQLEdit_DataType>
        {
            { "scatv_nome", SQLEdit.eSQLEdit_DataType.Char },
            { "scatv_formacao_codigo", SQLEdit.eSQLEdit_DataType.Char },
            { "scatv_formacao_descricao", SQLEdit.eSQLEdit_DataType.Char },
            { "scatv_tag_parcial", SQLEdit.eSQLEdit_DataType.Char },
            { "scatv_prioridade", SQLEdit.eSQLEdit_DataType.Numeric },
        };

        public string Atributo_Scatr_ID { get; set; } = string.Empty;

        public uscConfigurador_Atributos_Valores_Generico()
        {
            gridControl_Valores.MainView = gridView_Valores;
            gridControl_Valores.ViewCollection.Add(gridView_Valores);
            gridView_Valores.GridControl = gridControl_Valores;
            gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(gridControl_Valores);

            gridView_Valores.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });
            gridView_Valores.CALTARIX_Definir_Campos_Editaveis(false, new System.Collections.Generic.List<string>(Campos_Editaveis.Keys).ToArray());

            gridView_Valores.CellValueChanged += (s, e) =>
            {
                ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);
                SQLEdit rsEdit = new SQLEdit();
                rsEdit.Edit("Alrera_Atributos_Valores",
                    string.Format("WHERE scatv_id = {0}", System.Convert.ToInt64(gridView_Valores.GetRowCellValue(e.RowHandle, "scatv_id"))), SQLEdit.eType.Client);
                rsEdit.Fd(e.Column.FieldName, e.Value, Campos_Editaveis[e.Column.FieldName]);
                rsEdit.CreateSQL();
                cn.Executar_Sql(rsEdit.SQL);
                cn.Fechar();
            };
        }

        /// <summary>Lists the values of the attribute Atributo_Scatr_ID.</summary>
        public void Carregar()
        {
            ConexaoSqlClient cn = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_ALRERA_frmSeletor_Atributos_Valores_Carregar");
            sp.Adicionar_Parametro("@scatv_scatr_id", System.Data.SqlDbType.Int, System.Convert.ToInt64(Atributo_Scatr_ID), false);
            cn.Carregar_Stored_Procedure(sp);
            cn.Fechar();
            gridControl_Valores.DataSource = sp.Retorno_DataSet.Tables[0];
        }
    }

    /// <summary>
    /// Written from its caller (uscConfigurador_Atributos, "TIPO DE CORREIA" of CS_Borracha): the belt types, with the
    /// figures the technical-sheet calculation (Gerador/UtilGerador) reads from the chosen belt type.
    /// </summary>
    public class uscConfigurador_Atributos_Valores_Tipo_Correia_Borracha : uscConfigurador_Atributos_Valores_Generico
    {
        protected override System.Collections.Generic.Dictionary<string, SQLEdit.eSQLEdit_DataType> Campos_Editaveis { get; } = Tipo_Correia.Campos();
    }

    /// <summary>Written from its caller (uscConfigurador_Atributos, "TIPO DE CORREIA" of CS_PU): as the rubber one.</summary>
    public class uscConfigurador_Atributos_Valores_Tipo_Correia_PU : uscConfigurador_Atributos_Valores_Generico
    {
        protected override System.Collections.Generic.Dictionary<string, SQLEdit.eSQLEdit_DataType> Campos_Editaveis { get; } = Tipo_Correia.Campos();
    }

    static class Tipo_Correia
    {
        /// <summary>A value's fields and the three a belt type gives the calculation: thickness step, groove factor, length unit.</summary>
        internal static System.Collections.Generic.Dictionary<string, SQLEdit.eSQLEdit_DataType> Campos()
        {
            return new System.Collections.Generic.Dictionary<string, SQLEdit.eSQLEdit_DataType>
            {
                { "scatv_nome", SQLEdit.eSQLEdit_DataType.Char },
                { "scatv_formacao_codigo", SQLEdit.eSQLEdit_DataType.Char },
                { "scatv_formacao_descricao", SQLEdit.eSQLEdit_DataType.Char },
                { "scatv_tag_parcial", SQLEdit.eSQLEdit_DataType.Char },
                { "scatv_prioridade", SQLEdit.eSQLEdit_DataType.Numeric },
                { "scatv_tipo_espessura", SQLEdit.eSQLEdit_DataType.Numeric },
                { "scatv_friso_mm_fator_conversao", SQLEdit.eSQLEdit_DataType.Numeric },
                { "scatv_unidade_medida_comprimento", SQLEdit.eSQLEdit_DataType.Char },
            };
        }
    }
}
