using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Gerador;
using BriveVan.Negocios.Gerador_Produto;

namespace BriveVan.Utilitario.Gerador_Produto
{
    /// <summary>
    /// Editor of a numeric attribute in the product generator wizard (uscGerador_Produto_Atributo): the value is typed
    /// with the attribute's decimals; Enter confirms it (Valor_Selecionado). Validar checks it against the attribute's
    /// limits and Poka-Yoke rules (Gerador_Atributo.Validar_Valor_Numerico) and hands back the rule events.
    /// </summary>
    public class uscGerador_Produto_Atributo_Numerico : XtraUserControl
    {
        private Negocios.Gerador_Produto.Gerador myGerador;

        public event EventHandler<EventArgs> Valor_Selecionado;

        public TextEdit TextNumero { get; } = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Numero" };

        public uscGerador_Produto_Atributo_Numerico(Negocios.Gerador_Produto.Gerador gerador)
        {
            myGerador = gerador;
            clsGerador_Produto_Atributo objAtributo = myGerador.Atributo_Atual.Item;

            Padding = new Padding(10);
            Controls.Add(TextNumero);
            Controls.Add(new LabelControl { Text = objAtributo.Nome.Trim() + ":", Dock = DockStyle.Top, Name = "labelControl_Atributo" });
            Name = "uscGerador_Produto_Atributo_Numerico";

            TextNumero.CALTARIX_Ajustar_Campo_Numerico(true, objAtributo.Precisao_Decimais > 0 ? "#,###,###,##0." + new string('0', objAtributo.Precisao_Decimais) : "#,###,###,##0");
            TextNumero.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Valor_Selecionado?.Invoke(this, EventArgs.Empty);
            };
        }

        private decimal Valor
        {
            get { return Convert.ToDecimal(TextNumero.EditValue ?? 0m); }
        }

        /// <summary>
        /// False when the value breaks a limit (the reason is shown here); the rule events come back in eEventos.
        /// </summary>
        public bool Validar(out List<clsInterceptacao_Fluxo_Eventos> eEventos)
        {
            Exception erro = myGerador.Atributo_Atual.Validar_Valor_Numerico(Valor, myGerador.Preenchimento, out eEventos);
            if (erro != null)
            {
                new caltarixErro().CALTARIX_Processar_Erro(erro, this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A numeric value has no value record: it is kept in a new one, as Gerador.Preencher does for a forced value.
        /// </summary>
        public void Preencher_Valor(Negocios.Gerador_Produto.Gerador.clsPreenchimento preenchimento)
        {
            preenchimento.Valor_Atributo = new clsGerador_Produto_Atributo_Valor(null) { Valor_Numerico = Valor };
        }
    }
}
