/*
 * Runs a product configuration wizard inside one form by swapping full-size user controls: first a
 * uscGerador_Produto step, then a uscGerador_Produto_Atributo step. Each step reports back through
 * its Cancelar, Proximo, Anterior, Finalizar and Reiniciar events. Those events re-enter Navegar,
 * which picks the step by whether myGerador exists yet. A single Gerador is created on the first
 * step and shared by every later step until a restart. Finalizar asks it for the product, unless
 * the form is in test mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CALTARIX.Exceptions;

using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios.Gerador_Produto;

using Util = BriveVan.Utilitario.Util;

namespace BriveVan.Utilitario.Gerador_Produto
{
    public class frmGerador_Produto : XtraForm
    {
        #region "Propriedades"

        /// <summary>
        /// Filled through the out argument of Gerar_Produto in Finalizar, and set back to null if
        /// that call throws.
        /// </summary>
        private clsProduto myProduto;
        /// <summary>
        /// Produto resultante da geração.
        /// Este atributo somente e válido caso 
        /// o usuário finalizar a geração com sucesso o produto correto será resultante deste atributo
        /// </summary>
        public clsProduto Produto { get { return myProduto; } }

        /// <summary>
        /// Seleciona o gerador deve após exibir sua confiurações
        /// </summary>
        private int myGerad_id_selecionado;

        /// <summary>
        /// Null means the wizard is on its first step; Reiniciar clears it to start over with a new
        /// Gerador.
        /// </summary>
        private Gerador myGerador = null;

        /// <summary>
        /// Kept so that the previous attribute step can be disposed before a fresh one replaces it.
        /// </summary>
        private uscGerador_Produto_Atributo myGerador_Produto_Atributo = null;

        private bool myModo_Teste = false;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Construtor"

        /// <summary>
        /// The id defaults to int.MinValue when none is given and is handed unchanged to the first
        /// step.
        /// </summary>
        public frmGerador_Produto(int gerad_id_selecionado = int.MinValue, bool bModo_Teste = false)
        {
            myGerad_id_selecionado = gerad_id_selecionado;
            myModo_Teste = bModo_Teste;

            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);

            ControlBox = true;
            MinimizeBox = false;
            CloseBox = true;

            if (myModo_Teste) Text += " - MODO TESTE: nenhum produto será gerado";

            Navegar();
        }

        /// <summary>
        /// Rebuilds the current step, wrapped between Util.Trabalho.Iniciar and Descansar.
        /// </summary>
        private void Navegar()
        {
            Util.Trabalho.Iniciar(true);

            if (myGerador == null)
            {
                myGerador = new Gerador(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);

                var usc = new uscGerador_Produto(myGerador, myGerad_id_selecionado);

                // Both Proximo and Anterior of the first step re-enter Navegar; since myGerador is
                // now set, either one leads to the attribute step.
                usc.Cancelar += (s, e) => Close();
                usc.Proximo += (s, e) => Navegar();
                usc.Anterior += (s, e) => Navegar();

                usc.Dock = DockStyle.Fill;

                Controls.Clear();
                Controls.Add(usc);
            }
            else
            {
                if (myGerador_Produto_Atributo != null) myGerador_Produto_Atributo.Dispose();

                myGerador_Produto_Atributo = new uscGerador_Produto_Atributo(myGerador, myModo_Teste);

                myGerador_Produto_Atributo.Dock = DockStyle.Fill;

                myGerador_Produto_Atributo.Cancelar += (s, e) =>
                {
                    // Descansar runs before the question, because the confirmation can keep the
                    // form open.
                    Util.Trabalho.Descansar();

                    // Only a Yes answer closes the form; on No the wizard stays on the same step.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja realmente cancelar o assistente de configuração de produto?", this) == DialogResult.Yes) Close();                    
                };

                myGerador_Produto_Atributo.Proximo += (s, e) => Navegar();
                myGerador_Produto_Atributo.Anterior += (s, e) => Navegar();
                myGerador_Produto_Atributo.Finalizar += (s, e) => Finalizar();
                myGerador_Produto_Atributo.Reiniciar += (s, e) => 
                    {
                        // basta colocar o myGerador como nulo
                        myGerador = null;
                        Navegar();                        
                    };

                Controls.Clear();
                Controls.Add(myGerador_Produto_Atributo);
                myGerador_Produto_Atributo.Focus();
            }

            Util.Trabalho.Descansar();
        }

        private void Finalizar()
        {
            // In test mode DialogResult is never set to OK, so the caller does not get a
            // successful result.
            if (myModo_Teste)
            {
                // não gera nada
                Util.Mensagem.Exibir_Informacao("Este assistente está em modo teste: a configuração foi conferida, mas nenhum produto foi gerado.", this);
                Close();
                return;
            }

            try
            {
                // Failures come back as a returned exception rather than a thrown one; null means
                // success.
                var oExc = myGerador.Gerar_Produto(out myProduto);

                if (oExc == null)
                {
                    Util.Mensagem.Exibir_Informacao("Configuração de produto concluída com sucesso!", this);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // The form stays open, so the user can fix the configuration and finalize
                    // again.
                    Util.Erros.Processar_Erro(oExc);
                    return;
                }
            }
            catch (Exception ex)
            {
                myProduto = null;

                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmGerador_Produto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 608);
            this.Name = "frmGerador_Produto";
            this.Text = "Configurador de Produto";
            this.ResumeLayout(false);
        }
    }
}
