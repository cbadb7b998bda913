// Written from its callers (frmGerador_HP): the conveyor belt's talisca step (product and application pattern,
// HP_Padrao_Talisca as the technical description reads it) stands in no part. The last accessory: without it
// the belt is generated here.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Talisca accessory step. It loads the pattern list from HP_Padrao_Talisca, keeps the saved
    /// pattern selected, and returns null from Proximo_Acessorio, so no accessory follows.
    /// </summary>
    public class uscGerador_HP_Transporte_05_Talisca_01 : uscGerador_HP_Transporte_Acessorio
    {
        /// <summary>
        /// Holds one item per pattern row, with hppdtl_id as key and hppdtl_nome as text.
        /// </summary>
        private readonly ComboBoxEdit comboBoxEdit_Padrao = new ComboBoxEdit();

        public uscGerador_HP_Transporte_05_Talisca_01(UserControl anterior, Util_Gerador.Definicao_Transporte def)
            : base(anterior, def, "talisca", def.Pegar_MP_Talisca())
        {
            Adicionar_Campo("Padrão de aplicação", comboBoxEdit_Padrao);
            // Patterns are loaded before Ajustar_Campos so the list and the saved choice are in
            // place when the field is enabled.
            Carregar_Padroes();
            Ajustar_Campos();
        }

        /// <summary>
        /// Fills the pattern list once. On any error the connection is closed if still open and the
        /// error is reported, which leaves the list empty or partly filled; Validar then rejects an
        /// empty choice.
        /// </summary>
        private void Carregar_Padroes()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataSet ds = objConexao.Carregar_DataSet("SELECT hppdtl_id, hppdtl_nome FROM HP_Padrao_Talisca ORDER BY hppdtl_nome");
                // Closed right after the query, so the connection is not held while the combo is
                // filled.
                objConexao.Fechar();

                foreach (DataRow dr in ds.Tables[0].Rows)
                    comboBoxEdit_Padrao.CALTARIX_Adicionar_Item(dr["hppdtl_id"].ToString(), dr["hppdtl_nome"].ToString());
                // Selects the saved Padrao_ID when the definition already has a talisca item.
                if (Atual != null) comboBoxEdit_Padrao.CALTARIX_Posicionar_Item(Atual.Padrao_ID);
            }
            catch (Exception ex)
            {
                // The close at the top may already have run, so the state is checked before
                // closing again.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        protected override void Ajustar_Campos()
        {
            base.Ajustar_Campos();
            // The pattern can be chosen only while checkEdit_Aplicar is checked.
            if (comboBoxEdit_Padrao != null) comboBoxEdit_Padrao.Enabled = checkEdit_Aplicar.Checked;
        }

        protected override Util_Gerador.Util_MP_Item Atual => myDef_Transporte.Pegar_MP_Talisca();
        protected override void Excluir() { myDef_Transporte.Excluir_MP_Talisca(); }
        /// <summary>
        /// Returns the name of the missing field, or null when a pattern is chosen.
        /// </summary>
        protected override string Validar() { return comboBoxEdit_Padrao.CALTARIX_Pegar_Item() == null ? "o padrão de aplicação" : null; }
        protected override void Marcar(Util_Gerador.Util_MP_Item objItem)
        {
            objItem.Eh_Talisca = true;
            // Reads the chosen pattern's key. Validar rejects a null selection, so a pattern is
            // expected here.
            objItem.Padrao_ID = comboBoxEdit_Padrao.CALTARIX_Pegar_Item().Chave;
        }
        protected override UserControl Segundo_Passo() { return new uscGerador_HP_Transporte_05_Talisca_02(this, myDef_Transporte); }
        /// <summary>
        /// Null marks the talisca as the last accessory.
        /// </summary>
        protected override UserControl Proximo_Acessorio() { return null; }
    }
}
