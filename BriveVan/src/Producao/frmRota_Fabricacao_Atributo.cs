// Written from its callers (frmManutencao_Rotas_Fabricacao.cs, Manutencao_Rotas/uscManutencao_Rotas_Sintetico.cs, the
// "Atributos do código inteligente" button of the selected or checked routes): the dialog that sets the intelligent-code
// attributes of one or more manufacturing routes (Chaves_Rotas, the rotaf_id keys). It shows the attribute grid of the
// intelligent-code screens (uscCodigo_Inteligente_Atributos: one row per attribute, patd_pkey, with its chosen value,
// padv_pkey) and on Salvar gives each route the chosen pairs through clsRota_Fabricacao.Inserir_Atributos, which
// replaces the route's whole set (no part reads a route's saved set back, so the grid starts blank).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Producao.Codigo_Inteligente;
using DevExpress.XtraEditors;

namespace BriveVan.Producao
{
    public class frmRota_Fabricacao_Atributo : XtraForm
    {
        private readonly uscCodigo_Inteligente_Atributos myAtributos = new uscCodigo_Inteligente_Atributos(uscCodigo_Inteligente_Atributos.eModo_Uso.Simplificado) { Dock = DockStyle.Fill };

        public List<string> Chaves_Rotas { get; set; } = new List<string>();

        public frmRota_Fabricacao_Atributo()
        {
            Text = "Rotas de Fabricação - Atributos do Código Inteligente";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(700, 500);
            Controls.Add(myAtributos);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
            Load += (s, e) =>
            {
                try { myAtributos.Carregar(); }
                catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            };
        }

        private void Salvar()
        {
            List<clsProduto_Atributo_Valor_Atributo> lstAtributos = new List<clsProduto_Atributo_Valor_Atributo>();
            if (myAtributos.Dados != null)
            {
                foreach (DataRow drAtributo in myAtributos.Dados.Rows)
                {
                    // Rows with no chosen value are not saved, as for a product's attributes.
                    if (string.IsNullOrWhiteSpace(drAtributo["padv_pkey"].ToString())) continue;
                    lstAtributos.Add(new clsProduto_Atributo_Valor_Atributo
                    {
                        Atributo = new clsProduto_Atributo(Util.Sessao.Sessao_Atual) { ID = drAtributo["patd_pkey"].ToString() },
                        Valor_Atributo = new clsProduto_Valor_Atributo(Util.Sessao.Sessao_Atual) { ID = drAtributo["padv_pkey"].ToString() }
                    });
                }
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Util.Trabalho.Iniciar(true);
                foreach (string sChave in Chaves_Rotas)
                    new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao) { ID = sChave }.Inserir_Atributos(lstAtributos);
                Util.Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
