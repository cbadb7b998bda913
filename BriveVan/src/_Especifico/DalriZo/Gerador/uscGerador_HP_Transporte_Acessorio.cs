// Written from its callers (frmGerador_HP): the first steps of the conveyor belt's accessories
// (uscGerador_HP_Transporte_03_Guia_01, _04_Sanfona_01, _05_Talisca_01) stand in no part. They share this
// shape: whether the accessory is applied and its product; applied, the accessory's second step follows,
// otherwise it leaves the definition and the next accessory (or the generation) follows.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public abstract class uscGerador_HP_Transporte_Acessorio : uscGerador_HP_Transporte_Passo
    {
        protected readonly CheckEdit checkEdit_Aplicar = new CheckEdit();
        protected readonly Campo_Produto campo_Produto = new Campo_Produto();

        protected uscGerador_HP_Transporte_Acessorio(UserControl anterior, Util_Gerador.Definicao_Transporte def, string sAcessorio, Util_Gerador.Util_MP_Item objAtual)
            : base(anterior, def)
        {
            checkEdit_Aplicar.Text = "Aplicar " + sAcessorio;
            Adicionar_Campo(string.Empty, checkEdit_Aplicar);
            Adicionar_Campo("Produto (" + sAcessorio + ")", campo_Produto);
            checkEdit_Aplicar.CheckedChanged += (s, e) => Ajustar_Campos();

            // Back from a later step the accessory already in the definition is shown again.
            if (objAtual != null)
            {
                checkEdit_Aplicar.Checked = true;
                campo_Produto.Definir(objAtual.Produto);
            }
        }

        protected virtual void Ajustar_Campos()
        {
            campo_Produto.Enabled = checkEdit_Aplicar.Checked;
        }

        /// <summary>The accessory in the definition (null when it is not applied).</summary>
        protected abstract Util_Gerador.Util_MP_Item Atual { get; }
        protected abstract void Excluir();
        /// <summary>Checks the step's own fields; the message of what is missing, or null.</summary>
        protected virtual string Validar() { return null; }
        protected abstract void Marcar(Util_Gerador.Util_MP_Item objItem);
        protected abstract UserControl Segundo_Passo();
        /// <summary>The next accessory's first step; null when this is the last accessory (the belt is generated).</summary>
        protected abstract UserControl Proximo_Acessorio();

        public Util_Gerador.Util_Retorno Proximo()
        {
            if (!checkEdit_Aplicar.Checked)
            {
                Excluir();
                UserControl oProximo = Proximo_Acessorio();
                return oProximo == null ? Gerar() : Ir_Para(oProximo, true);
            }

            string sFalta = campo_Produto.Produto == null ? "o produto" : Validar();
            if (sFalta != null)
            {
                Util.Mensagem.Exibir_Aviso("Informe " + sFalta + ".");
                return null;
            }

            try
            {
                Definir_Acessorio(Atual, campo_Produto.Produto, Marcar);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                return null;
            }

            return Ir_Para(Segundo_Passo(), true);
        }
    }
}
