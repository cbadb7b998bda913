/*
 * Tests three pieces of the own-invoice screen against an in-memory record built with a null
 * session. The observations tab and the delivery tab are each given the record, their controls are
 * changed, and then Atualizar_Objeto writes them back, so only the load, edit and write-back path
 * is exercised. The ICMS-ST helper form is given its inputs through properties and one editor, and
 * its computed properties are read directly.
 */
using System.Linq;
using System.Windows.Forms;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Fiscal.Diversos.Formacao_ICMS_ST;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The own invoice's tabs (frmNota_Fiscal_Propria collects each loaded tab into the shared record before saving) and the
    /// ICMS-ST helper of the item editor.
    /// </summary>
    public class NotaFiscalPropriaTests
    {
        /// <summary>
        /// Walks the control tree depth-first, yielding each control before its children, so
        /// controls nested at any depth are reached.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Todos(Control objPai)
        {
            foreach (Control c in objPai.Controls)
            {
                yield return c;
                foreach (Control d in Todos(c)) yield return d;
            }
        }

        [Fact]
        public void Observacoes_Devolvem_Ao_Registro_O_Texto_Editado_De_Cada_Bloco()
        {
            var objNota = new clsNota_Fiscal_Propria((clsSessao)null) { Observacoes = "contribuinte", Observacoes_infAdFisco = "fisco", Observacoes_2 = "segunda", Observacoes_Internas = "interna" };

            var usc = new uscNota_Fiscal_Propria_Observacoes();
            usc.Carregar_Memoria(objNota);
            var blocos = Todos(usc).OfType<uscNota_Fiscal_Propria_Observacao>().ToList();
            // Each block is picked by its title text, so only the infAdFisco and Internas blocks
            // are edited while the other two stay as loaded.
            blocos.Single(b => b.CALTARIX_Titulo.Contains("infAdFisco")).CALTARIX_Texto = "fisco alterado";
            blocos.Single(b => b.CALTARIX_Titulo.Contains("Internas")).CALTARIX_Texto = "interna alterada";

            usc.Atualizar_Objeto(objNota);

            // The two untouched blocks must come back exactly as loaded, which shows that
            // write-back keeps each block's text in its own field.
            Assert.Equal("contribuinte", objNota.Observacoes);
            Assert.Equal("fisco alterado", objNota.Observacoes_infAdFisco);
            Assert.Equal("segunda", objNota.Observacoes_2);
            Assert.Equal("interna alterada", objNota.Observacoes_Internas);
        }

        [Fact]
        public void Entrega_Grava_O_Documento_Nacional_Sem_A_Mascara_Da_Tela()
        {
            var objNota = new clsNota_Fiscal_Propria((clsSessao)null);
            using (var usc = new uscNota_Fiscal_Propria_Geral_Entrega())
            {
                // Carregar shows a stored CNPJ with its mask (UtilNota_Fiscal_Propria.Formatar_Documento).
                usc.Controls.Find("textEdit_Documento", true).OfType<TextEdit>().Single().Text = "12.345.678/0001-95";

                usc.Atualizar_Objeto(objNota);

                // Dots, slash and dash are all removed, leaving the 14 digits to be stored.
                Assert.Equal("12345678000195", objNota.Entrega_Gravado.Documento);
            }
        }

        [Fact]
        public void Auxilio_ICMS_ST_Calcula_Base_E_Valor()
        {
            using (var frm = new frmICMS_ST { Total_Produtos = 1000m, Aliquota_ICMS_Origem = 12m, IVA = 40m })
            {
                // The destination rate is set through its editor, not through a property, so the
                // form must read the editor when it computes.
                frm.Controls.Find("textEdit_Aliquota_Destino", true).OfType<TextEdit>().Single().EditValue = 18m;

                // Base: 1000 + 40% = 1400; value: 18% of 1400 less the 12% origin ICMS on 1000 = 252 - 120.
                Assert.Equal(1400m, frm.Base_ICMS_ST);
                Assert.Equal(132m, frm.Valor_ICMS_ST);
            }
        }
    }
}
