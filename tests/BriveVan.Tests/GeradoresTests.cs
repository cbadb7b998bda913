/*
 * Checks the product generators' rules on objects built in memory, plus one dialog's failure path
 * against an unreachable server. The conveyor case grows one definition step by step and compares
 * its TAG string after each raw material is added. The door cases set the profile, sizes and unit
 * tag, then read the computed UND, MTS and price fields. The cut-plan case closes any screen that
 * opens during the save with a timer and restores the logon's server afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan._Especifico.Alrera.Codigo_Inteligente;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Xunit;
using FenbeVo = BriveVan._Especifico.FenbeVo.Gerador;
using ZALVEREN = BriveVan._Especifico.ZALVEREN.Gerador.Util_Gerador;

namespace BriveVan.Tests
{
    /// <summary>
    /// The rules under the product generators that RenmeVik's connectors open (ZALVEREN_GERADOR, FENBEVO_GERADOR): the tag
    /// that decides whether a conveyor belt already exists as a product, and the door generator's units and prices. The
    /// code generator's cut-plan dialog (frmPU_Plano_Corte_Novo) saved with no SQL Server reachable shows the error and
    /// does not answer OK.
    /// </summary>
    public class GeradoresTests
    {
        /// <summary>
        /// Every raw material built here has quantity 4, the number that follows each accessory
        /// code in the TAG.
        /// </summary>
        static ZALVEREN.Util_MP_Item MP(int iCodigo, bool bGrampo = false, bool bSanfona = false)
        {
            return new ZALVEREN.Util_MP_Item { Produto = new clsProduto { Codigo_Resumido = iCodigo }, Quantidade = 4, Eh_Grampo = bGrampo, Eh_Sanfona = bSanfona };
        }

        [Fact]
        public void Correia_Transportadora_TAG_Marca_O_Acessorio_Ausente_E_O_Grampo_Nao_E_Acessorio()
        {
            var def = new ZALVEREN.Definicao_Transporte { Tipo_Fechamento_ID = "7" };
            ZALVEREN.Util_MP_Item base_ = MP(123);
            base_.Comprimento = 2500;
            base_.Largura = 300;
            def.Materias_Prima.Add(base_);
            // With only the base, the TAG holds its code, length, width and closing type ID, then
            // a SEM placeholder for each accessory slot.
            Assert.Equal("123|2500|300|7|SEMGRAMPO|SEMGUIA|SEMSANFONA|SEMTALISCA|", def.Pegar_TAG());

            // A clamp fills its slot as GRAMPO45|4 but leaves Possui_Acessorios false.
            def.Materias_Prima.Add(MP(45, bGrampo: true));
            Assert.False(def.Possui_Acessorios);
            Assert.Equal("123|2500|300|7|GRAMPO45|4|SEMGUIA|SEMSANFONA|SEMTALISCA|", def.Pegar_TAG());

            // A sanfona item counts as an accessory. Its slot takes SANFONA67|4 plus further
            // fields, while the other slots keep their placeholders.
            def.Materias_Prima.Add(MP(67, bSanfona: true));
            Assert.True(def.Possui_Acessorios);
            Assert.EndsWith("|SEMGUIA|SANFONA67|4|False|0|False|0|SEMTALISCA|", def.Pegar_TAG());
        }

        [Fact]
        public void Porta_Unidades_Pelo_Perfil_E_Preco_Nunca_Abaixo_Da_Tabela()
        {
            // Outside branch 001 the automatic door's sheet takes 0.078 m a slat, the others 0.083 m.
            var auto = new FenbeVo.Info_Produto_Item { Perfil_Nome = "Porta Automática", Comprimento_01 = 3, Altura_01 = 1.5m, Crpgmp_tag_unidade = "CHAPA_1_AUTO" };
            var manual = new FenbeVo.Info_Produto_Item { Perfil_Nome = "Porta Manual", Comprimento_01 = 3, Altura_01 = 1.5m, Crpgmp_tag_unidade = "CHAPA_1_AUTO" };
            // 1.5 / 0.078 ≈ 19.2 and 1.5 / 0.083 ≈ 18.1, so UND takes the whole slats: 19
            // automatic and 18 manual. MTS is the 3 m length.
            Assert.Equal(19, auto.UND);
            Assert.Equal(3, auto.MTS);
            Assert.Equal(18, manual.UND);

            var item = new FenbeVo.Info_Produto_Item { Pre_Preco_Tabela = 100, Preco_Tabela = 100, Quantidade = 1.5m };
            // 90 is under the table price of 100 and is raised back to it.
            item.Unitario = 90;
            Assert.Equal(100, item.Unitario);
            // A negative discount raises the price: 100 less −5% is 105.
            item.Desconto_Perc = -5;
            Assert.Equal(105, item.Unitario);
            // The surcharge raises the table price itself, 100 + 10% = 110, and the −5% discount
            // then gives 110 × 1.05 = 115.5. SubTotal is 115.5 × 1.5 = 173.25.
            item.Acrescimo_Perc = 10;
            Assert.Equal(110, item.Preco_Tabela);
            Assert.Equal(115.5m, item.Unitario);
            Assert.Equal(173.25m, item.SubTotal);
        }

        [Fact]
        public void Porta_Chapa_2_Manual_Conta_Laminas_Pela_Altura_Da_Segunda_Chapa()
        {
            // The manual second sheet takes one slat every 0.1 m of its own height.
            var item = new FenbeVo.Info_Produto_Item { Perfil_Nome = "Porta Manual duas Chapas", Comprimento_01 = 3, Altura_01 = 2, Comprimento_02 = 2.5m, Altura_02 = 0.5m, Crpgmp_tag_unidade = "CHAPA_2_MAN" };
            // 0.5 / 0.1 = 5 slats, counted from Altura_02 and not from the first sheet's 2 m. MTS
            // is the second sheet's 2.5 m length.
            Assert.Equal(5, item.UND);
            Assert.Equal(2.5m, item.MTS);
        }

        [Fact]
        public void Plano_De_Corte_Salvo_Sem_Servidor_Mostra_O_Erro_E_Nao_Responde_OK()
        {
            string sServidor = GlobalUtil.Logon.SQL_Servidor;
            // Connect Timeout=1 makes the save's connection fail within about a second.
            GlobalUtil.Logon.SQL_Servidor = "localhost;Connect Timeout=1";
            List<string> telas = new List<string>();
            // The error screen is closed as it appears.
            Timer responder = new Timer { Interval = 200 };
            responder.Tick += (s, e) =>
            {
                // Every open form except the dialog is recorded by type name and closed. ToList
                // copies OpenForms first, because closing forms changes that collection.
                foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (aberto is frmPU_Plano_Corte_Novo)
                        continue;
                    telas.Add(aberto.GetType().Name);
                    aberto.Close();
                }
            };
            try
            {
                using (frmPU_Plano_Corte_Novo frm = new frmPU_Plano_Corte_Novo())
                {
                    // The dialog is shown and pumped so it is fully loaded before its name field
                    // is set.
                    frm.Show();
                    Application.DoEvents();
                    ((TextEdit)typeof(frmPU_Plano_Corte_Novo).GetField("textEdit_Nome", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Text = "Plano A";

                    responder.Start();
                    // PerformClick runs the confirm button's handler synchronously, and the timer
                    // closes the error screen while it waits.
                    frm.CALTARIX_Pegar_Botao_Confirmacao().PerformClick();
                    responder.Stop();

                    Assert.NotEmpty(telas);
                    // At least one other screen must have appeared, and the dialog must not have
                    // answered OK.
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                }
            }
            finally
            {
                responder.Dispose();
                // The server is restored even if an assert failed, so later tests connect
                // normally.
                GlobalUtil.Logon.SQL_Servidor = sServidor;
            }
        }
    }
}
