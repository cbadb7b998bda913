using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.XtraCharts;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.CALTARIXFormularios.CrystlReports;
using BriveVan.Global;
using BriveVan.Componentes.CALTARIXEditor_Imagem;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos;
using BriveVan.Componentes.CALTARIXFormularios.Busca;

namespace BriveVan.Componentes.CALTARIXFormularios
{
    /// <summary>
    /// Component that wraps the system's dialog windows. Most methods create a form, show it
    /// modally, copy the user's input back only when the dialog ends with OK, and dispose the form
    /// before returning.
    /// </summary>
    public class CALTARIXFormularios : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;

        public CALTARIXFormularios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets the designer's container dispose this component
        /// together with its owner.
        /// </summary>
        public CALTARIXFormularios(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        #region Eventos Públicos
        /// <summary>
        /// Formulario generico - Evento para efetuar alguma validação por parte do desenvolvedor.
        /// Ex.: Versão solução nao validou no servidor, porém a GridControl com o cliente validou duplicidade - caso seja true, aí dispara este evento, onde pode se fazer a validação e mostra a msg que for necessária.
        /// </summary>
        public event EventHandler<CALTARIX_Formulario_Generico_Validar_EventArgs> CALTARIX_Formulario_Generico_Validar;

        /// <summary>
        /// Argumentos com informações do Formulario Genérico
        /// </summary>
        public class CALTARIX_Formulario_Generico_Validar_EventArgs : System.EventArgs
        {
          /// <summary>
          /// Controle de usuario exibido no formulário.
          /// </summary>
          public System.Windows.Forms.Control CALTARIX_UserControl { get; set; }

          /// <summary>
          /// Informa se o preenchimento foi feito corretamente. Default [true].
          /// </summary>
          public Boolean CALTARIX_Preenchido { get; set; } = true;

          /// <summary>
          /// Mensagem padrão caso não tenha sido preenchido o formulário.
          /// </summary>
          public String CALTARIX_Mensagem_Nao_Preenchimento = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037;
        }

        #endregion

        #region Métodos para o Desenvolvedor

        #region Trata MessageBox

        /// <summary>
        /// Exibe uma janela do tipo TextEdit (campo edit texto) para um preenchimento do usuário e cadastro pelo programador via FORM.
        /// </summary>
        /// <param name="sTiulo_Janela">Título da Janela</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio.</param>
        /// <param name="sTexto_Digitado">Texto sugerido e, caso tenha selecionado Ok, texto digitado pelo usuario.</param>
        /// <param name="bExibir_Mensagem_Confirmacao">Parametro para exibir a msg de confirmação padrão. Default False.</param>
        /// <returns>true caso tenha clicado em Ok ou false caso tenha clicado em cancelar</returns>
        public Boolean CALTARIX_Exibir_Janela_TextEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, ref String sTexto_Digitado, bool bExibir_Mensagem_Confirmacao = false)
        {
            Boolean bAceito = false;
            Genericos.frmGenerico_TextEdit objGenerico_TextEdit = new Genericos.frmGenerico_TextEdit();

            objGenerico_TextEdit.Text = sTiulo_Janela;
            objGenerico_TextEdit.CALTARIX_Instrucoes = sInstrucoes;
            objGenerico_TextEdit.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objGenerico_TextEdit.CALTARIX_Texto = sTexto_Digitado;
            objGenerico_TextEdit.CALTARIX_Exibir_Mensagem_Confirmacao = bExibir_Mensagem_Confirmacao;

            objGenerico_TextEdit.ShowDialog();

            // Only an OK result copies the text back. On cancel the caller's suggested text is
            // left exactly as passed in.
            if (objGenerico_TextEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sTexto_Digitado = objGenerico_TextEdit.CALTARIX_Texto;
                bAceito = true;
            }

            // The typed text is read before Dispose, so the form's state is still available when
            // it is copied.
            objGenerico_TextEdit.Dispose();
            objGenerico_TextEdit = null;

            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela de msg de confirmação crítica.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela.</param>
        /// <param name="sMensagem">Mensagem.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public bool CALTARIX_Exibir_Confirmacao_Critica(string sTiulo_Janela, string sMensagem)
        {
            bool bAceito = false;
            Genericos.frmGenerico_Confirmacao_Critica objGenerico_Confirmacao_Critica = new Genericos.frmGenerico_Confirmacao_Critica();

            // A blank title leaves the form's own default caption in place.
            if (!String.IsNullOrWhiteSpace(sTiulo_Janela))
                objGenerico_Confirmacao_Critica.Text = sTiulo_Janela;

            // A null message is shown as an empty message instead of being passed on as null.
            objGenerico_Confirmacao_Critica.CALTARIX_Mensagem = sMensagem ?? string.Empty;

            objGenerico_Confirmacao_Critica.ShowDialog();

            // Anything other than OK counts as a refusal, including closing the window.
            bAceito = (objGenerico_Confirmacao_Critica.DialogResult == DialogResult.OK);

            objGenerico_Confirmacao_Critica.Dispose();
            objGenerico_Confirmacao_Critica = null;

            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela de mensagem longa.
        /// </summary>
        /// <param name="sTiulo_Janela"></param>
        /// <param name="sMensagem"></param>
        /// <param name="Botoes"></param>
        /// <param name="Icone"></param>
        /// <returns></returns>
        public DialogResult CALTARIX_Exibir_Mensagem_Longa(string sTiulo_Janela, string sMensagem, MessageBoxButtons Botoes = MessageBoxButtons.OK, MessageBoxIcon Icone = MessageBoxIcon.Information)
        {
            // The buttons and icon go to the constructor. The raw DialogResult is returned so
            // callers using Yes/No or Retry/Cancel sets can tell the answers apart.
            Genericos.frmGenerico_Mensagem_Longa objMensagen_Longa = new Genericos.frmGenerico_Mensagem_Longa(sMensagem, Botoes, Icone);
            
            if (!string.IsNullOrWhiteSpace(sTiulo_Janela))
                objMensagen_Longa.Text = sTiulo_Janela;

            DialogResult _DialogResult = objMensagen_Longa.ShowDialog();

            objMensagen_Longa.Dispose();
            objMensagen_Longa = null;

            return _DialogResult;
        }

        /// <summary>
        /// Programador exibir um janela para cadastro codigo de barra unico, irá guardar o cogigo e nome da etiqueta para controle.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela.</param>
        /// <param name="sCodBar">Percorre caso devolva o texto selecionado pelo usuario por paramentro ref.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public Boolean CALTARIX_Exibir_Janela_CodBar(String sTiulo_Janela, ref String sCodBar)
        {
            Boolean bAceito = false;
            Genericos.frmGenerico_CodBar objGenerico_CodBar = new Genericos.frmGenerico_CodBar();

            objGenerico_CodBar.Text = sTiulo_Janela;
            // The current code is shown as the initial value. On cancel the caller's code stays
            // unchanged.
            objGenerico_CodBar.CALTARIX_CodBar = sCodBar;

            objGenerico_CodBar.ShowDialog();

            if (objGenerico_CodBar.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sCodBar = objGenerico_CodBar.CALTARIX_CodBar;
                bAceito = true;
            }

            objGenerico_CodBar.Dispose();
            objGenerico_CodBar = null;

            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela do tipo Memo Edit (Capo memo) para um preenchimento do usuário e cadastro pelo programador via FORM de um Memo Edit.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela.</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela.</param>
        /// <param name="sObservacoes">Percorre com texto informado pelo usuario para o programador caso tenha selecionado Ok.</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public Boolean CALTARIX_Exibir_Janela_MemoEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, ref String sObservacoes)
        {
           // This overload never preserves leading spaces, because it always passes false for
           // bPreservar_Espacos_Inicio.
           return CALTARIX_Exibir_Janela_MemoEdit(sTiulo_Janela, sInstrucoes, bPreenchimento_Obrigatorio, ref sObservacoes, false);
        }

        /// <summary>
        /// Exibe uma janela do tipo Memo Edit (Capo memo) para um preenchimento do usuário e cadastro pelo programador via FORM de um Memo Edit.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela.</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela.</param>
        /// <param name="sObservacoes">Percorre com texto informado pelo usuario para o programador caso tenha selecionado Ok.</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public Boolean CALTARIX_Exibir_Janela_MemoEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, ref String sObservacoes, Boolean bPreservar_Espacos_Inicio)
        {
            Boolean bAceito = false;
            Genericos.frmGenerico_MemoEdit objGenerico_MemoEdit = new Genericos.frmGenerico_MemoEdit();

            objGenerico_MemoEdit.Text = sTiulo_Janela;
            objGenerico_MemoEdit.CALTARIX_Instrucoes = sInstrucoes;
            objGenerico_MemoEdit.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objGenerico_MemoEdit.CALTARIX_Preservar_Espacos_Inicio = bPreservar_Espacos_Inicio;
            objGenerico_MemoEdit.CALTARIX_Observacoes = sObservacoes;

            objGenerico_MemoEdit.ShowDialog();

            // On cancel sObservacoes keeps the text the caller passed in.
            if (objGenerico_MemoEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sObservacoes = objGenerico_MemoEdit.CALTARIX_Observacoes;
                bAceito = true;
            }

            objGenerico_MemoEdit.Dispose();
            objGenerico_MemoEdit = null;

            return bAceito;
        }

        /// <summary>
        /// Programador exibir um formulário para um usuario selecinar data e hora.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio</param>
        /// <param name="dData_Sugerida">Sugestão de data e hora a ser apresentado ou data e hora selecionada caso caso retorn True</param>
        /// <param name="bExibir_Hora">Caso false ira exibir so data</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar</returns>
        public Boolean CALTARIX_Exibir_Janela_DataHora_Calendario(String sTiulo_Janela, Boolean bPreenchimento_Obrigatorio, ref DateTime dData_Sugerida, Boolean bExibir_Hora = false)
        {
            Boolean bAceito = false;
            Genericos.frmGenerico_DateHora objGenerico_DateHora = new Genericos.frmGenerico_DateHora();

            objGenerico_DateHora.Text = sTiulo_Janela;
            objGenerico_DateHora.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objGenerico_DateHora.CALTARIX_Data_Hora = dData_Sugerida;
            objGenerico_DateHora.CALTARIX_Exibir_Hora = bExibir_Hora;

            objGenerico_DateHora.ShowDialog();

            // On cancel the caller's DateTime keeps the suggested value, so it cannot be used to
            // detect a cancel.
            if (objGenerico_DateHora.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dData_Sugerida = objGenerico_DateHora.CALTARIX_Data_Hora;
                bAceito = true;
            }

            objGenerico_DateHora.Dispose();
            objGenerico_DateHora = null;

            return bAceito;
        }

        /// <summary>
		/// Tela simples onde o programador irá fornecer que o usuário irá conseguir inserir uma data / hora numa área que não possui calendário.
		/// </summary>
		/// <param name="sTiulo_Janela">Título janela.</param>
		/// <param name="sInstrucoes">Intrução on que tem que ser feita na janela.</param>
		/// <param name="dData_Hora_Sugerida">Sugestçao de data / hora (Caso true retorno será a data/hora informada pelo usuario).</param>
		/// <param name="dData_Minima">(OP). Data mínima que pode ser informada pelo usuário.</param>
		/// <returns>True = Aceitou o valor informado pelo usuario / False = Cancelou a operação</returns>
		public bool CALTARIX_Exibir_Janela_DataHora_Simples(string sTiulo_Janela, string sInstrucoes, ref DateTime dData_Hora_Sugerida , bool bExibir_Hora = true, DateTime? dData_Minima = null)
        {
            bool bAceito = false;
            frmGenerico_DataHora_Simples objGenerico_DataHora_Simples = new frmGenerico_DataHora_Simples();

            objGenerico_DataHora_Simples.Text = sTiulo_Janela;
            objGenerico_DataHora_Simples.CALTARIX_Instrucoes = sInstrucoes;
            objGenerico_DataHora_Simples.CALTARIX_Data_Hora = dData_Hora_Sugerida;
            objGenerico_DataHora_Simples.CALTARIX_Exibir_Hora = bExibir_Hora;

			// The minimum is applied only when one is given. Otherwise the form keeps its own
			// default limit.
			if (dData_Minima.HasValue)
				objGenerico_DataHora_Simples.CALTARIX_Data_Minima = dData_Minima.GetValueOrDefault();

			objGenerico_DataHora_Simples.ShowDialog();

            if (objGenerico_DataHora_Simples.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dData_Hora_Sugerida = objGenerico_DataHora_Simples.CALTARIX_Data_Hora;
                bAceito = true;
            }

            objGenerico_DataHora_Simples.Dispose();
            objGenerico_DataHora_Simples = null;

            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela do tipo ComboBoxEdit para um preenchimento do usuário e cadastro pelo programador via FORM.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio</param>
        /// <param name="dictItens">Lista dicionario contendo as opções no ComboBoxEdit</param>
        /// <param name="Item_Selecionado">Item selecionado pelo usuario.</param>
        /// <param name="bExibir_Mensagem_Confirmacao">Parametro para exibir a msg de confirmação padrão. Default True.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar</returns>
        public Boolean CALTARIX_Exibir_Janela_ComboBoxEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, List<Dicionario> dictItens, out Dicionario Item_Selecionado, Boolean bExibir_Mensagem_Confirmacao = true)
        {
            // The unused sources are passed as null and the field names as empty strings, so the
            // private routine loads from the dictionary list.
            return _CALTARIX_Exibir_Janela_ComboBoxEdit(sTiulo_Janela, sInstrucoes, bPreenchimento_Obrigatorio, dictItens, null, null, String.Empty, String.Empty, out Item_Selecionado, bExibir_Mensagem_Confirmacao);
        }


        /// <summary>
        /// Exibe uma janela do tipo ComboBoxEdit para um preenchimento do usuário e cadastro pelo programador via FORM.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio</param>
        /// <param name="sItens">String contendo as opções no ComboBoxEdit</param>
        /// <param name="Item_Selecionado">Item selecionado pelo usuario.</param>
        /// <param name="bExibir_Mensagem_Confirmacao">Parametro para exibir a msg de confirmação padrão. Default True.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar</returns>
        public Boolean CALTARIX_Exibir_Janela_ComboBoxEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, String[] sItens, out Dicionario Item_Selecionado, Boolean bExibir_Mensagem_Confirmacao = true)
        {
            // Only the string array is non-null here, so the private routine falls through to the
            // array branch.
            return _CALTARIX_Exibir_Janela_ComboBoxEdit(sTiulo_Janela, sInstrucoes, bPreenchimento_Obrigatorio, null, sItens, null, String.Empty, String.Empty, out Item_Selecionado, bExibir_Mensagem_Confirmacao);
        }

        /// <summary>
        /// Exibe uma janela do tipo ComboBoxEdit para um preenchimento do usuário e cadastro pelo programador via FORM.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio</param>
        /// <param name="dtItens">DataTable contendo as opções no ComboBoxEdit</param>
        /// <param name="Item_Selecionado">Item selecionado pelo usuario.</param>
        /// <param name="bExibir_Mensagem_Confirmacao">Parametro para exibir a msg de confirmação padrão. Default True.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar</returns>
        public Boolean CALTARIX_Exibir_Janela_ComboBoxEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, System.Data.DataTable dtItens, String sChave_FieldName, String sDescricao_FieldName, out Dicionario Item_Selecionado, Boolean bExibir_Mensagem_Confirmacao = true)
        {
            // The key and description field names are used only with the DataTable source.
            return _CALTARIX_Exibir_Janela_ComboBoxEdit(sTiulo_Janela, sInstrucoes, bPreenchimento_Obrigatorio, null, null, dtItens, sChave_FieldName, sDescricao_FieldName, out Item_Selecionado, bExibir_Mensagem_Confirmacao);
        }

        /// <summary>
        /// Exibe uma janela do tipo ComboBoxEdit para um preenchimento do usuário e cadastro pelo programador via FORM.
        ///Criado para evitar que as sobrecargas publicas sejam chamadas erroneamente e necessite de validação de nulo dentro das 3 rotinas.
        ///Sempre utilizar as sobrecargas publicas.
        /// </summary>
        /// <param name="dictItens">Preenchido no caso de pesquisa informada por uma lista dicionario. Caso esteja vazio "reservar" a utilização de doTable ou array de strings</param>
        /// <param name="sItens">Preenchido no caso de pesquisa informada por array de strings.</param>
        private Boolean _CALTARIX_Exibir_Janela_ComboBoxEdit(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, List<Dicionario> dictItens, String[] sItens, System.Data.DataTable dtItens, String sChave_FieldName, String sDescricao_FieldName, out Dicionario Item_Selecionado, Boolean bExibir_Mensagem_Confirmacao)
        {
            Boolean bAceito = false;
            Genericos.frmGenerico_ComboBoxEdit objGenerico_ComboBoxEdit = new Genericos.frmGenerico_ComboBoxEdit();

            objGenerico_ComboBoxEdit.Text = sTiulo_Janela;
            objGenerico_ComboBoxEdit.Instrucoes = sInstrucoes;
            objGenerico_ComboBoxEdit.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objGenerico_ComboBoxEdit.CALTARIX_Exibir_Mensagem_Confirmacao = bExibir_Mensagem_Confirmacao;
            // The source is chosen by precedence: the dictionary list wins, then the DataTable,
            // then the string array. If all three are null, Carregar is still called with a null
            // string array.
            if (dictItens != null)
            {
                objGenerico_ComboBoxEdit.Carregar(dictItens);
            }
            else if (dtItens != null)
            {
                objGenerico_ComboBoxEdit.Carregar(dtItens, sChave_FieldName, sDescricao_FieldName);
            }
            else
            {
                objGenerico_ComboBoxEdit.Carregar(sItens);
            }
            objGenerico_ComboBoxEdit.ShowDialog();

            if (objGenerico_ComboBoxEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Item_Selecionado = objGenerico_ComboBoxEdit.Item_Selecionado;
                bAceito = true;
            }
            else
            {
                // The out parameter must be assigned on every path. A cancel yields null.
                Item_Selecionado = null;
            }


            objGenerico_ComboBoxEdit.Dispose();
            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela de seleção de empresas, retornando as empresas selecionadas.
        /// </summary>
        /// <param name="sTiulo_Janela">Título da janela.</param>
        /// <param name="sInstrucoes">Instruções para exibição na janela.</param>
        /// <param name="empresas">Empresas disponiveis.</param>
        /// <param name="nomes_pre_marcados">Empresas que devem ser pré-marcadas.</param>
        /// <param name="empresas_selecionadas">Empresas selecionadas pelo usuário.</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Janela_Selecao_Empresas(string sTiulo_Janela, string sInstrucoes, List<clsDatabase> empresas, List<string> nomes_pre_marcados, out List<clsDatabase> empresas_selecionadas)
        {
            // Initialized before the dialog opens, so a cancel returns an empty list rather than
            // null.
            empresas_selecionadas = new List<clsDatabase>();

            Genericos.frmGenerico_Selecao_Empresas form = new Genericos.frmGenerico_Selecao_Empresas();
            form.Text = sTiulo_Janela;

            form.Carregar(sInstrucoes, empresas, nomes_pre_marcados);

            // Any result other than OK counts as a cancel, and the empty list from above is kept.
            var retorno = form.ShowDialog() == DialogResult.OK;

            if (retorno)
            {
                empresas_selecionadas = form.Empresas_Selecionadas;
            }

            form.Dispose();

            return retorno;
        }

        /// <summary>
        /// Exibe uma janela para um usuario informar um número decimal.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela</param>
        /// <param name="dValor">Percorre caso devolva o numero digitado pelo usuario por paramentro ref</param>
        /// <param name="bPermitir_Valor_Negativo">Caso false irá validar se o valor é menor que 0</param>
        /// <param name="bPermitir_Valor_Zero">Caso false irá validar se o valor é igual 0</param>
        /// <returns></returns>
        public Boolean CALTARIX_Exibir_Janela_Numero(string sTiulo_Janela, ref decimal dValor, Boolean bPermitir_Valor_Negativo = false, Boolean bPermitir_Valor_Zero = false)
        {
            Boolean bAceito = false;

            Genericos.frmGenerico_Numero objGenerico_Numero_Somente = new Genericos.frmGenerico_Numero();
            // The caller's value is shown as the starting number.
            objGenerico_Numero_Somente.Valor = dValor;
            objGenerico_Numero_Somente.Titulo = sTiulo_Janela;
            objGenerico_Numero_Somente.Permitir_Zero = bPermitir_Valor_Zero;
            objGenerico_Numero_Somente.Permitir_Negativo = bPermitir_Valor_Negativo;

            if (objGenerico_Numero_Somente.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dValor = objGenerico_Numero_Somente.Valor;
                bAceito = true;
            }
            else
            {
                // Unlike the other prompts, a cancel here overwrites the caller's value with 0. A
                // 0 afterwards does not mean the user typed zero, so callers must check the return
                // value before using dValor.
                dValor = 0;
                bAceito = false;
            }

            objGenerico_Numero_Somente.Dispose();

            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela do tipo RichEdit HTML em formato WYSIWYG para um preenchimento do usuário e cadastro pelo programador via FORM.
        /// </summary>
        /// <param name="sTiulo_Janela">Título janela.</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela.</param>
        /// <param name="bPreenchimento_Obrigatorio">Caso true irá validar se o preenchimento esta obrigatorio.</param>
        /// <param name="sObservacoes_HTML">Percorre com texto informado pelo usuario para o programador caso tenha selecionado Ok.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public Boolean CALTARIX_Exibir_Janela_RichEdit_HTML(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, ref String sObservacoes_HTML)
        {
            Boolean bAceito = false;
            Genericos.frmGenerico_RichEditControl objGenerico_RichEdit = new Genericos.frmGenerico_RichEditControl();

            objGenerico_RichEdit.Text = sTiulo_Janela;
            objGenerico_RichEdit.Instrucoes = sInstrucoes;
            objGenerico_RichEdit.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;

            // The HTML is loaded into the rich edit control. What comes back on OK is the markup
            // the control exports from HtmlText, not the caller's original string.
            objGenerico_RichEdit.richEditControl_Texto.HtmlText = sObservacoes_HTML;

            objGenerico_RichEdit.ShowDialog();

            if (objGenerico_RichEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sObservacoes_HTML = objGenerico_RichEdit.richEditControl_Texto.HtmlText;
                bAceito = true;
            }

            objGenerico_RichEdit.Dispose();
            objGenerico_RichEdit = null;

            return bAceito;
        }

        /// <summary>
        /// Exibe uma janela para exibição do HTML via Controle 'RichEditControl'
        /// </summary>
        /// <param name="sTiulo_Janela">Título da janela</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela.</param>
        /// <param name="sHTML">HTML informado pelo programador para ser exibido na Janela.</param>
        /// <returns>Sempre false.</returns>
        public Boolean CALTARIX_Exibir_Janela_HTML(String sTiulo_Janela, String sInstrucoes, String sHTML)
        {
            // This viewer always returns false, whatever button the user used to close it.
            Boolean bAceito = false;
            Genericos.frmGenerico_HTML objGenerico_HTML = new Genericos.frmGenerico_HTML();

            objGenerico_HTML.Text = sTiulo_Janela;
            objGenerico_HTML.CALTARIX_Instrucoes = sInstrucoes;
            objGenerico_HTML.CALTARIX_HTML = sHTML;

            objGenerico_HTML.ShowDialog();

            objGenerico_HTML.Dispose();

            return bAceito;
        }
        #endregion

        #region Exibir Chart
        /// <summary>
        /// Exibe uma janela com uma cópia do gráfico informado.
        /// </summary>
        public void CALTARIX_Exibir_Tela_Chart(ChartControl objChart, Boolean bDesabilitar_Toolbar)
        {
            // The chart is copied by serializing it into memory and loading it into a new control.
            // The dialog therefore works on an independent copy, and zooming or editing there
            // never touches the caller's chart.
            System.IO.MemoryStream objMemS = new System.IO.MemoryStream();

            objChart.SaveToStream(objMemS);
            // SaveToStream leaves the stream positioned at its end, and LoadFromStream reads from
            // the current position. Without this rewind the dialog's chart would load nothing.
            objMemS.Seek(0, System.IO.SeekOrigin.Begin);

            Genericos.frmGenerico_ChartControl objGenerico_ChartControl = new Genericos.frmGenerico_ChartControl();

            objGenerico_ChartControl.Controle_ChartControl.LoadFromStream(objMemS);

            if (bDesabilitar_Toolbar)
                    objGenerico_ChartControl.Desabilitar_Toolbar();

            objGenerico_ChartControl.ShowDialog();
        }
        #endregion

        #region Equipamento
        public Boolean CALTARIX_Exibir_Janela_Equipamento(String sTiulo_Janela, String sInstrucoes, Boolean bPreenchimento_Obrigatorio, ref BriveVan.Objetos.clsEquipamento objEquipamento, Boolean bExibir_Mensagem_Confirmacao = false)
        {
            Boolean bAceito = false;
            Busca.frmBuscar_Equipamento objBuscar_Equipamento = new Busca.frmBuscar_Equipamento();

            objBuscar_Equipamento.Text = sTiulo_Janela;
            objBuscar_Equipamento.CALTARIX_Instrucoes = sInstrucoes;
            objBuscar_Equipamento.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objBuscar_Equipamento.CALTARIX_Equipamento = objEquipamento;
            objBuscar_Equipamento.CALTARIX_Exibir_Mensagem_Confirmacao = bExibir_Mensagem_Confirmacao;

            objBuscar_Equipamento.ShowDialog();

            if (objBuscar_Equipamento.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                objEquipamento = objBuscar_Equipamento.CALTARIX_Equipamento;
                bAceito = true;
            }

            objBuscar_Equipamento.Dispose();
            objBuscar_Equipamento = null;

            return bAceito;
        }
        #endregion

        #region Exibir  User Control
        /// <summary>
        /// Exibi conteudo define em 'UserControl' dentro de uma janela. 
        /// </summary>
        /// <param name="sTiulo_Janela">Título da janela.</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela.</param>
        /// <param name="userControl">Control contendo as informações para exibir para o usuario.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public Boolean CALTARIX_Exibir_Janela_UserControl(string sTiulo_Janela, string sInstrucoes, System.Windows.Forms.Control userControl)
        {
            // Defaults used when the caller gives no layout: a 515 x 154 window with a padding of
            // 30, 30, 10, 10.
            return CALTARIX_Exibir_Janela_UserControl(sTiulo_Janela, sInstrucoes, userControl, new System.Drawing.Size(515, 154), new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 10));
        }

        /// <summary>
        /// Exibi conteudo define em 'UserControl' dentro de uma janela. 
        /// </summary>
        /// <param name="sTiulo_Janela">Título da janela.</param>
        /// <param name="sInstrucoes">Orientação do que deverá ser feito pelo usuario na Janela.</param>
        /// <param name="userControl">Control contendo as informações para exibir para o usuario.</param>
        /// <param name="FormSize">Tamanho do formulário.</param>
        /// <param name="FormPadding">Margens do formulário.</param>
        /// <returns>True = clicado Aceitar ou False = Cancelar.</returns>
        public Boolean CALTARIX_Exibir_Janela_UserControl(string sTiulo_Janela, string sInstrucoes, System.Windows.Forms.Control userControl, System.Drawing.Size FormSize, DevExpress.XtraLayout.Utils.Padding FormPadding)
        {
            bool bAceito = false;

            Genericos.frmGenerico_Control objGenerico_Control = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_Control();
            objGenerico_Control.Text = sTiulo_Janela;
            objGenerico_Control.CALTARIX_Instrucoes = sInstrucoes;
            objGenerico_Control.CALTARIX_UserControl = userControl;
            // The handler reads CALTARIX_Formulario_Generico_Validar only when the form raises its
            // event, so subscribers added to this component after the dialog opens still receive
            // it. The same args instance is passed through, so a subscriber that sets
            // CALTARIX_Preenchido to false or changes the message affects the form.
            objGenerico_Control.CALTARIX_Formulario_Generico_Validar += (s, e) => {
                CALTARIX_Formulario_Generico_Validar?.Invoke(s, e);
            };

            // The caller's size replaces the form's designer size before it is shown.
            objGenerico_Control.Size = FormSize;
            objGenerico_Control.Ajustar_Padding(FormPadding);

            // The dialog reports OK only after the form's own check, which includes the forwarded
            // validation event, lets it close.
            if (objGenerico_Control.ShowDialog() == DialogResult.OK)
            {
                bAceito = true;
            }

            objGenerico_Control.Dispose();

            return bAceito;
        }
        #endregion

        #region Exibir CrystalReports
        /// <summary>
        /// The preview is shown non-modally, so this method returns at once and the window lives
        /// until the user closes it.
        /// </summary>
        public void CALTARIX_Exibir_CrystalReports(String sTiulo_Janela, CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports)
        {
            frmCrystalReports_Preview objFrmCrystalReports_Preview = new frmCrystalReports_Preview(caltarixCrystalReports);

            objFrmCrystalReports_Preview.CALTARIX_Tiulo_Janela = sTiulo_Janela;

            objFrmCrystalReports_Preview.Show();
        }
        #endregion

        #region Exibir - Janela Impressoras
        /// <summary>
        /// Usuario seleciona uma impressora.
        /// </summary>
        /// <param name="Impressora_Selecionada">Retorna nome da impressora selecionado pelo usuario.</param>
        /// <returns></returns>
        public Boolean CALTARIX_Exibir_Janela_Impressoras(out String Impressora_Selecionada)
        {
            Boolean bAceito = false;
            Windows.frmBuscar_Impressora objBuscar_Impressora = new Windows.frmBuscar_Impressora();
            // Assigned before the dialog opens, so a cancel returns an empty printer name, never
            // null.
            Impressora_Selecionada = String.Empty;

            if (objBuscar_Impressora.ShowDialog() == DialogResult.OK)
            {
                Impressora_Selecionada = objBuscar_Impressora.Impressora_Selecionada;
                bAceito = true;
            }

            objBuscar_Impressora.Dispose();

            return bAceito;
        }
        #endregion

        #region  Exibir - DataSource
        /// <summary>
        /// Exibi janela contendo 'GridView' populado com os registros retornados da Query.
        /// </summary>
        /// <param name="campo_chave">Campo utilizado como chave da informação que será selecionada.</param>
        /// <param name="campo_valor">Campo que será exibido para o usuario selecionar uma das opções.</param>
        /// <returns></returns>
        public static frmGenerico_GridView CALTARIX_Pegar_Janela_GridView(String campo_chave, String campo_valor, string sTitulo_Janela = "Lista de Opções", BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridview_ui = null)
        {
            // A null attribute set is replaced by a fresh default instance on every call, so one
            // caller changing it cannot affect another.
            if(gridview_ui == null)
            {
                gridview_ui = CALTARIX_Pegar_Atributos_Padrao_GridView();
            }

            // The form is returned without being shown. The caller fills it, shows it and must
            // dispose it.
            frmGenerico_GridView objGridView = new frmGenerico_GridView(gridview_ui, campo_chave, campo_valor);

            objGridView.Text = sTitulo_Janela;

            return objGridView;
        }

        /// <summary>
        /// Exibe janela contendo 'GridView' informativo populado com os registros retornados da Query.
        /// </summary>
        public static frmGenerico_GridView CALTARIX_Pegar_Janela_GridView_Informativa(string sTitulo_Janela, string sInstrucoes, BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridview_ui = null)
        {
            if(gridview_ui == null)
            {
                gridview_ui = CALTARIX_Pegar_Atributos_Padrao_GridView();
            }

            // This constructor takes instructions instead of key and value fields, giving a
            // display-only grid window.
            frmGenerico_GridView objGridView = new frmGenerico_GridView(gridview_ui, sInstrucoes);

            objGridView.Text = sTitulo_Janela;

            return objGridView;
        }

        /// <summary>
        /// Default grid layout for the generic grid windows: editable, with a search panel and
        /// column filters, a group panel, a record indicator and vertical lines. Auto filter,
        /// footer and striped rows are off.
        /// </summary>
        private static BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos CALTARIX_Pegar_Atributos_Padrao_GridView()
        {
            return new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
        }
        #endregion

        #region Abrir - Visualizador PDF
        /// <summary>
        /// Devolve info que foi submetido e exibi na tela para o usuario.
        /// </summary>
        /// <param name="sArquivo">Caminho do PDF</param>
        public void CALTARIX_Abrir_Visualizador_PDF(string sArquivo, bool bModal)
        {
            BriveVan.Componentes.CALTARIXFormularios.Genericos.frmGenerico_PDF objfrmPDF = new BriveVan.Componentes.CALTARIXFormularios.Genericos.frmGenerico_PDF();

            objfrmPDF.Carregar(sArquivo);

            // The window is maximized before it is shown, in both modal and non-modal mode.
            objfrmPDF.WindowState = FormWindowState.Maximized;
            if (bModal == true)
            {
                objfrmPDF.ShowDialog();
            }
            else { objfrmPDF.Show(); }

        }

        /// <summary>
        /// Devolve info que foi submetido e exibi na tela para o usuario.
        /// </summary>
        /// <param name="sArquivo">Caminho do PDF</param>
        public void CALTARIX_Abrir_Visualizador_Imagem(string sArquivo, bool bModal)
        {
            // No parent form is passed, so the image window opens as a standalone top-level form.
            _CALTARIX_Abrir_Visualizador_Imagem(sArquivo, bModal, null);
        }

        #endregion

        #region Exibir - Editor de Imagens
        /// <summary>
        /// Retorna o resultado da edição feita pelo usuário na imagem carregada pela funçao.
		/// A imagem não é alterada pelo editor.
        /// </summary>
        /// <param name="sArquivo">Caminho da imagem a ser carregada na tela de edição.</param>
        /// <param name="objOpcoes">Controla algumas propriedades e ferramentas exibidas na tela de edição.</param>
        /// <param name="objResultado">Resultado da edição feita pelo usuário na imagem.</param>
        /// <returns>true = Confirmado pelo usuário / false = Fechado sem confirmar a ação</returns>
        public bool CALTARIX_Exibir_Editor_Imagem(string sArquivo, clsEditor_Imagem_Opcoes objOpcoes, out clsEditor_Imagem_Resultado objResultado)
        {
            using (frmEditor_Imagem objEditor = new CALTARIXEditor_Imagem.frmEditor_Imagem(objOpcoes))
            {
                objEditor.CALTARIX_Carregar(sArquivo);
                objEditor.ShowDialog();
                objResultado = objEditor.CALTARIX_Resultado;
                // Acceptance is judged by whether the editor produced a result, not by
                // DialogResult. The result is read before the using block disposes the form.
                return objResultado != null;
            }
        }

        /// <summary>
        /// Retorna o resultado da edição feita pelo usuário na imagem carregada pela funçao.
        /// A imagem é alterada pelo editor.
        /// </summary>
        /// <param name="bytImagem">Imagem a ser carregada na tela de edição. A imagem será alterada pelo editor.</param>
        /// <param name="objOpcoes">Controla algumas propriedades e ferramentas exibidas na tela de edição.</param>
        /// <param name="objResultado">Resultado da edição feita pelo usuário na imagem.</param>
        /// <returns>true = Confirmado pelo usuário / false = Fechado sem confirmar a ação</returns>
        public bool CALTARIX_Exibir_Editor_Imagem(byte[] bytImagem, clsEditor_Imagem_Opcoes objOpcoes, out clsEditor_Imagem_Resultado objResultado)
        {
            using (frmEditor_Imagem objEditor = new CALTARIXEditor_Imagem.frmEditor_Imagem(objOpcoes))
            {
                objEditor.CALTARIX_Carregar(bytImagem);
                objEditor.ShowDialog();
                objResultado = objEditor.CALTARIX_Resultado;
                // As in the path overload, a non-null result means the user confirmed, and it is
                // captured before the form is disposed.
                return objResultado != null;
            }
        }
        #endregion

        #region Abrir - Visualizador Imagem 
        /// <summary>
        /// Devolve info que foi submetido e exibi na tela para o usuario. Abre como MdiChild da form fornecida(parent).
        /// </summary>
        /// <param name="sArquivo">Caminho do Imagem</param>
        public void CALTARIX_Abrir_Visualizador_Imagem(string sArquivo, System.Windows.Forms.Form parentForm)
        {
            // This overload always opens non-modally, which is required when the window becomes an
            // MDI child.
            _CALTARIX_Abrir_Visualizador_Imagem(sArquivo, false, parentForm);
        }

        /// <summary>
        /// Devolve info que foi submetido e exibi na tela para o usuario. Abre como MdiChild da form fornecida(parent).
        /// </summary>
        /// <param name="sArquivo">Caminho do Imagem</param>
        private void _CALTARIX_Abrir_Visualizador_Imagem(string sArquivo, bool bModal, System.Windows.Forms.Form parentForm)
        {
            BriveVan.Componentes.CALTARIXFormularios.Genericos.frmGenerico_Imagem objfrmImage = new BriveVan.Componentes.CALTARIXFormularios.Genericos.frmGenerico_Imagem();

            objfrmImage.Carregar(sArquivo);

            // An MDI parent is assigned only when one is given. WinForms requires that form to be
            // an MDI container and refuses to show an MDI child modally. The public overload that
            // passes a parent always passes bModal false, so these two never combine through the
            // shown callers.
            if (parentForm != null)
            {
                objfrmImage.MdiParent = parentForm;
            }

            objfrmImage.WindowState = FormWindowState.Maximized;
            if (bModal == true)
            {
                objfrmImage.ShowDialog();
            }
            else { objfrmImage.Show(); }

        }
        #endregion

        #region Exibir - Busca de Fornecedor
        public bool CALTARIX_Exibir_Buscar_Fornecedor(out System.Collections.Generic.List<clsFornecedor> objFornecedores)
        {
            // The list overloads always enable multi-selection on the search form.
            return _CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, String.Empty, true);
        }

        public bool CALTARIX_Exibir_Buscar_Fornecedor(out System.Collections.Generic.List<clsFornecedor> objFornecedores, string sComplemento_WHERE)
        {
            return _CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, sComplemento_WHERE, true);
        }

        public bool CALTARIX_Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor)
        {
            List<clsFornecedor> objFornecedores = new List<clsFornecedor>();

            if (_CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, String.Empty, false))
            {
                // The single-selection overloads take element 0 and assume an OK result carries at
                // least one supplier. An empty list on OK would throw ArgumentOutOfRangeException
                // here.
                objFornecedor = objFornecedores[0];
                return true;
            }
            else
            {
                objFornecedor = null;
                return false;
            }
        }

        public bool CALTARIX_Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor, string sComplemento_WHERE)
        {
            List<clsFornecedor> objFornecedores = new List<clsFornecedor>();

            if (_CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, sComplemento_WHERE, false))
            {
                objFornecedor = objFornecedores[0];
                return true;
            }
            else
            {
                objFornecedor = null;
                return false;
            }
        }

        private bool _CALTARIX_Exibir_Buscar_Fornecedor(out System.Collections.Generic.List<clsFornecedor> objFornecedores, string sComplemento_WHERE, Boolean MultiSelecao = false)
        {
            Busca.frmBuscar_Fornecedor objBusca = new Busca.frmBuscar_Fornecedor(MultiSelecao);

            // A blank or whitespace filter is ignored and the form's default query is kept. A
            // non-blank one is handed over as given.
            if (!String.IsNullOrWhiteSpace(sComplemento_WHERE))
                objBusca.Complemento_WHERE = sComplemento_WHERE;

            objBusca.ShowDialog();

            if (objBusca.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                objFornecedores = objBusca.Fornecedores_Localizados;

                objBusca = null;

                return true;
            }
            else
            {
                // On cancel the list is null, not empty. The single-selection overloads look only
                // at the boolean.
                objFornecedores = null;
                return false;
            }
        }            
        #endregion

        #region Exibir - Busca de Cliente  
        public bool CALTARIX_Exibir_Buscar_Cliente(out System.Collections.Generic.List<clsCliente> objClientes)
        {
            return _CALTARIX_Exibir_Buscar_Cliente(out objClientes, String.Empty, true);
        }

        public bool CALTARIX_Exibir_Buscar_Cliente(out System.Collections.Generic.List<clsCliente> objClientes, string sComplemento_WHERE)
        {
            return _CALTARIX_Exibir_Buscar_Cliente(out objClientes, sComplemento_WHERE, true);
        }

        public bool CALTARIX_Exibir_Buscar_Cliente(out clsCliente objCliente)
        {
            List<clsCliente> objClientes = new List<clsCliente>();

            if (_CALTARIX_Exibir_Buscar_Cliente(out objClientes, String.Empty, false))
            {
                // Element 0 is taken on the assumption that an OK result returns at least one
                // client.
                objCliente = objClientes[0];
                return true;
            }
            else
            {
                objCliente = null;
                return false;
            }
        }

        public bool CALTARIX_Exibir_Buscar_Cliente(out clsCliente objCliente, string sComplemento_WHERE)
        {
            List<clsCliente> objClientes = new List<clsCliente>();

            if (_CALTARIX_Exibir_Buscar_Cliente(out objClientes, sComplemento_WHERE, false))
            {
                objCliente = objClientes[0];
                return true;
            }
            else
            {
                objCliente = null;
                return false;
            }
        }

        private bool _CALTARIX_Exibir_Buscar_Cliente(out System.Collections.Generic.List<clsCliente> objClientes, string sComplemento_WHERE, Boolean MultiSelecao = false)
        {
            Busca.frmBuscar_Cliente objBusca = new Busca.frmBuscar_Cliente(MultiSelecao);

            // Blank filters are ignored, so the form keeps its unfiltered query.
            if (!String.IsNullOrWhiteSpace(sComplemento_WHERE))
                objBusca.Complemento_WHERE = sComplemento_WHERE;

            objBusca.ShowDialog();

            if (objBusca.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                objClientes = objBusca.Clientes_Localizados;

                objBusca = null;

                return true;
            }
            else
            {
                // A cancel returns a null list, not an empty one.
                objClientes = null;
                return false;
            }
        }

        #endregion

        #region Exibir - Busca de Produtos      
        public bool CALTARIX_Exibir_Buscar_Produto(out System.Collections.Generic.List<clsProduto> objProdutos)
        {
            return _CALTARIX_Exibir_Buscar_Produto(out objProdutos, String.Empty, true);
        }

        /// <summary>
        /// Exibe tela para busca de produtos.
		/// Usuário(ao POGRAMADOR FAZER USO DE WHERE): Para efetura alguma busca por valores que estão na tabela JOIN você deve informar a coluna com o Alias. Exemplo => prod.codigo = '123' OU prod.codigo LIKE '123'
        /// </summary>
        /// <param name="objProdutos">Produto encontrado (ou percorre ao usuario Ok).</param>
        /// <param name="sComplemento_WHERE">(Obs..: Informar no formato "AND SEUCAMPO = 'VALOR' ", ler atenção caso deseje exibir todos e depois colocar condição e que no dictFixos também funciona o WHERE).</param>
        /// <returns>True = Usuario Selecionou um produto ou False = Cliquou em cancelar</returns>
        public bool CALTARIX_Exibir_Buscar_Produto(out System.Collections.Generic.List<clsProduto> objProdutos, string sComplemento_WHERE)
        {
            return _CALTARIX_Exibir_Buscar_Produto(out objProdutos, sComplemento_WHERE, true);
        }

        public bool CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto)
        {
            List<clsProduto> objProdutos = new List<clsProduto>();

            if (_CALTARIX_Exibir_Buscar_Produto(out objProdutos, String.Empty, false))
            {
                // Only the first product is returned, and the single-selection path disables
                // multi-selection on the form.
                objProduto = objProdutos[0];
                return true;
            }
            else
            {
                objProduto = null;
                return false;
            }
        }

        /// <summary>
		/// LER ATENÇÃO antes de fazer uso!
		///
		/// Exibe tela para busca de produtos.
		/// Usuário(ao POGRAMADOR FAZER USO DE WHERE): Para efetura alguma busca por valores que estão na tabela JOIN você deve informar a coluna com o Alias. Exemplo => prod.codigo = '123' OU prod.codigo LIKE '123'
		/// </summary>
		/// <param name="objProduto">Produto encontrado.</param>
		/// <param name="sComplemento_WHERE">
		/// Obs:
		/// - Informar no formato "AND SEUCAMPO = 'VALOR' ".
		/// - Esta funçao também funciona com o dictFixos (que esta na busca padrão).
		/// </param>
		/// <returns>True = Usuario Selecionou um produto ou false = Cliquou em cancelar.</returns>
		public bool CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto, string sComplemento_WHERE)
        {
            List<clsProduto> objProdutos = new List<clsProduto>();

            if (_CALTARIX_Exibir_Buscar_Produto(out objProdutos, sComplemento_WHERE, false))
            {
                objProduto = objProdutos[0];
                return true;
            }
            else
            {
                objProduto = null;
                return false;
            }
        }

        /// <summary>
        /// LER ATENÇÃO antes de fazer uso!
        ///
        /// Exibe tela para busca de produtos.
        /// Usuário(ao POGRAMADOR FAZER USO DE WHERE): Para efetura alguma busca por valores que estão na tabela JOIN você deve informar a coluna com o Alias. Exemplo => prod.codigo = '123' OU prod.codigo LIKE '123'
        /// </summary>
        /// <param name="objProduto">Produto encontrado.</param>
        /// <param name="sComplemento_WHERE">
        /// Obs:
        /// - Informar no formato "AND SEUCAMPO = 'VALOR' ".
        /// - Esta funçao também funciona com o dictFixos (que esta na busca padrão).
        /// </param>
        /// <param name="sFilial_Interceptacao">Utilizado caso deseje exibir informações da filial que esta fazendo a interceptação no campo "Disponível na Filial"</param>
        /// <returns>True = Usuario Selecionou um produto ou false = Cliquou em cancelar.</returns>
        public bool CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto, string sComplemento_WHERE, string sFilial_Interceptacao)
        {
            List<clsProduto> objProdutos = new List<clsProduto>();

            if (_CALTARIX_Exibir_Buscar_Produto(out objProdutos, sComplemento_WHERE, false, sFilial_Interceptacao))
            {
                objProduto = objProdutos[0];
                return true;
            }
            else
            {
                objProduto = null;
                return false;
            }
        }

        /// <summary>
        /// Exibe tela para busca de produtos.
        /// </summary>
        /// <param name="objProdutos">Produto encontrado (ou percorre ao usuario Ok).</param>
        /// <param name="sComplemento_WHERE">(Obs..: Informar no formato "AND SEUCAMPO = 'VALOR' ", ler atenção caso deseje exibir todos e depois colocar condição e que no dictFixos também funciona o WHERE).</param>
        private bool _CALTARIX_Exibir_Buscar_Produto(out System.Collections.Generic.List<clsProduto> objProdutos, string sComplemento_WHERE, bool MultiSelecao = false, string sFilial_Interceptacao = "")
        {
            Busca.Produtos.frmBuscar_Produto objBusca = new Busca.Produtos.frmBuscar_Produto(MultiSelecao);

            if (!String.IsNullOrWhiteSpace(sComplemento_WHERE))
                objBusca.CALTARIX_Complemento_WHERE = sComplemento_WHERE;

            // A null branch value becomes an empty string and is trimmed, so the form always
            // receives a non-null value without surrounding spaces.
            objBusca.CALTARIX_Filial_Interceptacao = (sFilial_Interceptacao ?? string.Empty).Trim();

            objBusca.ShowDialog();

            if (objBusca.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The products are read before the form is disposed.
                objProdutos = objBusca.CALTARIX_Produtos_Localizados;

                objBusca.Dispose();

                return true;
            }
            else
            {
                objProdutos = null;

                objBusca.Dispose();
                
                return false;
            }
        }


        #endregion

        #region Exibir - Busca de Invoice
        public bool CALTARIX_Exibir_Buscar_Invoice(out clsInvoice objInvoice)
        {
            Busca.frmBuscar_Invoice objBusca = new Busca.frmBuscar_Invoice();

            if (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // An OK result returns the form's selected invoice. Any other result returns null.
                objInvoice = objBusca.Invoice_Selecionada;
                objBusca = null;
                return true;
            }

            objInvoice = null;
            return false;                                    
        }
        #endregion

        #region Exibir - Busca de Tipo de Movimento
        /// <summary>
        /// Usuario selecionar tipo(s) de movimento(s) ao programador.
        /// </summary>
        /// <param name="objTipos_Movimento">Percorre o objeto (ou varios) com informações que o usuario selecionou ao programador.</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out System.Collections.Generic.List<clsTipo_Movimento> objTipos_Movimento, bool Multi_Selecao = false)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento objManu_Tipos_Mov = new Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
            // Atualizar_Grid reports failure by returning the exception instead of throwing it.
            // The result is checked below and routed to the global error handler.
            System.Exception TratadorErro = objManu_Tipos_Mov.Atualizar_Grid();

            // The connection is closed before the dialog opens. The dialog works only with the
            // items already loaded into objManu_Tipos_Mov.Itens.
            objConexao.Fechar();

            if (TratadorErro == null)
            {
                Busca.frmBuscar_Tipo_Movimento objBusca = new Busca.frmBuscar_Tipo_Movimento(objManu_Tipos_Mov.Itens, Multi_Selecao);
                return _CALTARIX_Exibir_Buscar_Tipo_de_Movimento(objBusca, out objTipos_Movimento);
            }
            else
            {
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(TratadorErro);
                // When loading the movement types fails, this overload returns an empty list,
                // never null. The filtered overload below returns null in the same case.
                objTipos_Movimento = new System.Collections.Generic.List<clsTipo_Movimento>();

                return false;
            }
        }

        /// <summary>
        /// Usuario selecionar tipo(s) de movimento(s) ao programador.
        /// </summary>
        /// <param name="objTipos_Movimento">Percorre o objeto (ou varios) com informações que o usuario selecionou ao programador.</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out System.Collections.Generic.List<clsTipo_Movimento> objTipos_Movimento, Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro Filtros, bool Multi_Selecao = false)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento objManu_Tipos_Mov = new Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
            // The filters must be assigned before Atualizar_Grid runs so that the load applies
            // them.
            objManu_Tipos_Mov.Filtros = Filtros;

            System.Exception TratadorErro = objManu_Tipos_Mov.Atualizar_Grid();

            objConexao.Fechar();

            if (TratadorErro == null)
            {
                Busca.frmBuscar_Tipo_Movimento objBusca = new Busca.frmBuscar_Tipo_Movimento(objManu_Tipos_Mov.Itens, Multi_Selecao);
                return _CALTARIX_Exibir_Buscar_Tipo_de_Movimento(objBusca, out objTipos_Movimento);
            }
            else
            {
                BriveVan.Global.GlobalUtil.Erros.Processar_Erro(TratadorErro);
                // On a load failure this overload returns null, not an empty list. Callers of both
                // overloads should rely on the boolean result.
                objTipos_Movimento = null;

                return false;                
            }
        }

        private bool _CALTARIX_Exibir_Buscar_Tipo_de_Movimento(Busca.frmBuscar_Tipo_Movimento objForm, out System.Collections.Generic.List<clsTipo_Movimento> objTipos_Movimento)
        {
            // A cancel returns an empty list, not null, and the form is disposed on both paths.
            if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                objTipos_Movimento = objForm.Tipo_Movimento_Selecionados;
                objForm.Dispose();
                return true;
            }

            objTipos_Movimento = new System.Collections.Generic.List<clsTipo_Movimento>();
            objForm.Dispose();
            return false;
        }

        #endregion

        #region Exibir - Busca de Contas Bancárias
        public bool CALTARIX_Exibir_Buscar_Conta_Bancaria(out clsConta_Bancaria objConta_Bancaria)
        {
            Busca.frmBuscar_Conta_Bancaria objBusca = new Busca.frmBuscar_Conta_Bancaria();

            if (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                objConta_Bancaria = objBusca.Conta_Bancaria_Selecionada;
                objBusca = null;
                return true;
            }

            objConta_Bancaria = null;
            return false;
        }

        #endregion

        #region Exibir - Busca de Centro de Custo Receita
        public bool CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            frmBuscar_Centro_Custo_Receita objForm = new frmBuscar_Centro_Custo_Receita();

            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                objCentro_Custo_Receita = objForm.Centro_Custo_Receita;
                objForm.Dispose();

                return true;
            }
            else
            {
                objCentro_Custo_Receita = null;
                objForm.Dispose();

                return false;
            }
        }
        #endregion

        #region Exibir - Busca de Usuários e Grupos
        /// <summary>
        /// Static, so it can be called without creating the component. Multi-selection is enabled
        /// on the form before its data is loaded.
        /// </summary>
        public static Boolean CALTARIX_Exibir_Buscar_Usuarios_Grupos(Boolean bHabilitar_MultiSelecao, bool bExibir_Inativos, uscListagem_Usuarios_Grupos_Grid.eTipoBusca TipoBusca, out List<clsUsrGrpSelecionado_EventArgs> Selecionados)
        {
            Busca.Usuarios_Grupos.frmBuscar_Usuario_Grupo objBusca = new Busca.Usuarios_Grupos.frmBuscar_Usuario_Grupo();

            if (bHabilitar_MultiSelecao)
                objBusca.CALTARIX_Habilitar_CheckBox_Selecao();

            objBusca.Carregar(bExibir_Inativos, TipoBusca);

            if (objBusca.ShowDialog() == DialogResult.OK)
            {
                Selecionados = objBusca.CALTARIX_Usuarios_Grupos;
                return true;
            }
            else
                Selecionados = new List<clsUsrGrpSelecionado_EventArgs>();

            return false;
        }
        #endregion

		#region Exibir - Busca de Almoxarifado
		/// <summary>
		/// Usuario selecionar um almoxarifado ou clicar em "Não selecionar almoxarifado"
		/// Almoxarifado.Empresa recebe o valor da empresa logada caso o usuario selecione um almoxarifado
		/// Para utilizar os almoxarifados carregados na sessão, usar CALTARIXFormularios.CALTARIX_Exibir_Buscar_Almoxarifado(out clsAlmoxarifado, objSessao.Almoxarifados_Vendas, objSessao.Almoxarifados_Recebimento, objSessao.Almoxarifados_WIP, objSessao.Almoxarifados_Terceiros, objSessao.Almoxarifados_Quarentena, objSessao.Almoxarifados_Consumo)  
		/// </summary>
		/// <param name="almoxarifado">(OUT) O Almoxarifado selecionado. Se id_almoxarifado == Guid.Empty, o usuário optou por não escolher um almoxarifado</param>
		public void CALTARIX_Exibir_Buscar_Almoxarifado(out BriveVan.Objetos.clsAlmoxarifado almoxarifado)
        {
            // All six warehouse categories are passed as Indiferente, so this overload imposes no category
            // requirement on the search.
            CALTARIX_Exibir_Buscar_Almoxarifado(out almoxarifado, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente, clsAlmoxarifado.eObr_Almx.Indiferente);
        }

        /// <summary>
        /// Usuario selecionar um almoxarifado ou clicar em "Não selecionar almoxarifado"                                       
        /// Almoxarifado.Empresa recebe o valor da empresa logada caso o usuario selecione um almoxarifado
        /// Para utilizar os almoxarifados carregados na sessão, usar CALTARIXFormularios.CALTARIX_Exibir_Buscar_Almoxarifado(out clsAlmoxarifado, objSessao.Almoxarifados_Vendas, objSessao.Almoxarifados_Recebimento, objSessao.Almoxarifados_WIP, objSessao.Almoxarifados_Terceiros, objSessao.Almoxarifados_Quarentena, objSessao.Almoxarifados_Consumo)  
        /// </summary>
        /// <param name="almoxarifado">(OUT) O Almoxarifado selecionado. Se id_almoxarifado == Guid.Empty, o usuário optou por não escolher um almoxarifado</param>
        public void CALTARIX_Exibir_Buscar_Almoxarifado(out BriveVan.Objetos.clsAlmoxarifado almoxarifado, clsAlmoxarifado.eObr_Almx Vendas, clsAlmoxarifado.eObr_Almx Recebimento, clsAlmoxarifado.eObr_Almx WIP, clsAlmoxarifado.eObr_Almx Terceiros, clsAlmoxarifado.eObr_Almx Quarentena, clsAlmoxarifado.eObr_Almx Consumo)
        {
            Busca.frmBuscar_Almoxarifado objBusca = new Busca.frmBuscar_Almoxarifado();

            objBusca.CALTARIX_Carregar(Vendas, Recebimento, WIP, Terceiros, Quarentena, Consumo);

            // A null warehouse means the dialog was cancelled. That differs from a confirmed
            // warehouse whose id is Guid.Empty, which the summary describes as the user choosing
            // not to select one.
            if (objBusca.ShowDialog() == DialogResult.OK)
                almoxarifado = objBusca.Almoxarifado;
            else
                almoxarifado = null;
        }
        #endregion

        #region Exibir - Busca de Funcionários
        public bool CALTARIX_Exibir_Buscar_Funcionarios(out System.Collections.Generic.List<clsFuncionario> objFuncionarios, Boolean Multi_Selecao = false, eFunc_Tipo_Ordenacao Tipo_Ordenacao = eFunc_Tipo_Ordenacao.Padrao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_CALTARIXFormularios_CALTARIX_Exibir_Buscar_Funcionarios");
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                // When nobody is logged in, an empty string is sent as the user key instead of
                // skipping the parameter, so the procedure always receives @cuse_pkey.
                if(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado is null)
                {
                    objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, "", false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID, false); // Usuário logado
                }

                // The enum's integer values are passed straight to the stored procedure, so
                // renumbering eFunc_Tipo_Ordenacao changes the ordering the database applies.
                // Padrao is 0 and Mais_Usados_CRM_FollowUp_Participantes is 1.
                objSP.Adicionar_Parametro("@tipo_ordenacao_inteligente", SqlDbType.Int, Convert.ToInt32(Tipo_Ordenacao), false);

                objConexao.Carregar_Stored_Procedure(objSP);
            }
            finally
            {
                // The connection is closed only if it was actually opened. Any exception from
                // loading still propagates to the caller after this cleanup, and no dialog is
                // shown.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }

            // The dialog is built from the first table of the procedure's result set after the
            // connection is already closed. The form never talks to the database through this
            // connection.
            Busca.frmBuscar_Funcionario objBusca = new Busca.frmBuscar_Funcionario(objSP.Retorno_DataSet.Tables[0], Multi_Selecao);

            return _CALTARIX_Exibir_Buscar_Funcionarios(objBusca, out objFuncionarios);
        }

        private bool _CALTARIX_Exibir_Buscar_Funcionarios(Busca.frmBuscar_Funcionario objForm, out System.Collections.Generic.List<clsFuncionario> objFuncionarios)
        {
            if (objForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                objFuncionarios = objForm.Funcionario_Selecionados;
                objForm.Dispose();
                return true;
            }

            // On cancel the caller gets an empty employee list, never null.
            objFuncionarios = new System.Collections.Generic.List<clsFuncionario>();
            objForm.Dispose();
            return false;
        }

        /// <summary>
        /// Indica qual o tipo de ordenação será utilizada na busca de funcionários
        /// </summary>
        public enum eFunc_Tipo_Ordenacao
        {
            /// <summary>
            /// Utilizado em todas as telas onde não é necessário utilizar uma ordenação inteligente, por não fazer algum cálculo de quais funcionários são mais utilizados, por exemplo, - Manutenção de funcionário
            /// </summary>
            Padrao = 0,

            /// <summary>
            /// Utilizado em todas as telas onde a ordenação será feita pelos funcionários que possuem apontamentos em CRM_FollowUp_Participantes e que estão em aberto.
            /// </summary>
            Mais_Usados_CRM_FollowUp_Participantes = 1
        }
        #endregion

        #region Exibir - Busca de Filial

        /// <summary>
        /// Exibe a janela para o usuário selecionar filiais de venda
        /// </summary>
        /// <param name="bPermitir_Multi_Selecao">Caso necesário fazer o tratamento para receber uma ou várias filiais, pode-se usar esse parâmetro</param>
        /// <param name="filiais">Filiais selecionadas pelo usuário</param>
        /// <returns>True = O usuário aceitou / False = Cancelou a operação</returns>
        public bool CALTARIX_Exibir_Buscar_Filial(bool bPermitir_Multi_Selecao, out System.Collections.Generic.List<clsFilial> filiais)
        {
            Busca.frmBuscar_Filial objBusca = new Busca.frmBuscar_Filial(bPermitir_Multi_Selecao);

            // Branch details are loaded only after the user confirms. A cancel opens no
            // connection.
            if (objBusca.ShowDialog() == DialogResult.OK)
            {
                ConexaoSqlClient objConexao = null;


                try
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                    // The list is created inside the try. If any branch fails to load, the
                    // exception propagates and the caller never observes a partial list.
                    filiais = new System.Collections.Generic.List<clsFilial>();

                    // One Carregar runs per selected branch ID, in the order the form returns
                    // them.
                    foreach (string Filial in objBusca.CALTARIX_Filiais_Selecionadas)
                    {
                        clsFilial objFilial = new clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objFilial.ID = Filial;
                        objFilial.Carregar();
                        // Each branch is loaded over the shared connection and then detached from
                        // it. The returned objects hold no reference to the connection that the
                        // finally block closes.
                        objFilial.Conexao = null;

                        filiais.Add(objFilial);
                    }
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                }
                objBusca = null;

                return true;
            }
            else
            {
                // A cancel returns an empty list, never null.
                filiais = new System.Collections.Generic.List<clsFilial>();

                return false;
            }
        }

        #endregion

        #region Exibir - Buscar Especie de Transporte

        public bool CALTARIX_Exibir_Buscar_Especie_Transporte(out String Especie)
        {
            Busca.frmBuscar_Especie objBusca = new Busca.frmBuscar_Especie();

            if (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Especie = objBusca.Especie_Selecionada;
                objBusca = null;
                return true;
            }

            // A cancel returns an empty string, never null.
            Especie = String.Empty;
            return false;
        }
        #endregion

        #region Exibir - Buscar Lote

        public bool CALTARIX_Exibir_Buscar_Lotes(BriveVan.Objetos.clsAlmoxarifado almoxarifado, BriveVan.Objetos.clsProduto produto, bool bHerdar_Lote_Filho, out BriveVan.Objetos.clsLote objLote)
        {
            Busca.frmBuscar_Lote objBusca = new Busca.frmBuscar_Lote();

            objBusca.Carregar(produto, almoxarifado, bHerdar_Lote_Filho);

            if (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The lot is assembled from the values chosen in the dialog and the product passed
                // in. It is not reloaded from storage, so only Produto, Numero, Largura and
                // Comprimento are filled.
                objLote = new BriveVan.Objetos.clsLote(null);

                objLote.Produto = produto;
                objLote.Numero = objBusca.Lote;
                objLote.Largura = objBusca.Largura;
                objLote.Comprimento = objBusca.Comprimento;

                objBusca.Dispose();

                return true;
            }

            // A cancel returns no lot. Only an OK builds one.
            objLote = null;
            return false;
        }
        #endregion

        #region Exibir - Buscar Projeto

        public bool CALTARIX_Exibir_Buscar_Projeto(out List<clsProjeto> projetos_selecionados, bool Permitir_Limpar_Selecao = true)
        {
            Busca.frmBuscar_Projeto objBusca = new Busca.frmBuscar_Projeto(true, Permitir_Limpar_Selecao);
            bool retorno = (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            // The out list is taken from the form on both OK and cancel. Only the return value
            // tells the caller whether the user confirmed.
            projetos_selecionados = objBusca.CALTARIX_Projetos_Selecionados;
            return retorno;
        }

        public bool CALTARIX_Exibir_Buscar_Projeto(out clsProjeto projeto_selecionado, bool Permitir_Limpar_Selecao = true)
        {
            Busca.frmBuscar_Projeto objBusca = new Busca.frmBuscar_Projeto(false, Permitir_Limpar_Selecao);
            bool retorno = (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            // The selection is read whether or not the user pressed OK. An OK with no project
            // selected, for example after clearing the selection, returns true with a null
            // project. A cancel can still return a project if the form kept one.
            if(objBusca.CALTARIX_Projetos_Selecionados.Count > 0)
            {
                projeto_selecionado = objBusca.CALTARIX_Projetos_Selecionados[0];
                return retorno;
            }
            else
            {
                projeto_selecionado = null;
                return retorno;
            }
        }

        #endregion

        #region Exibir - Buscar Pedido de Venda
        public bool CALTARIX_Exibir_Buscar_Pedido_Venda(out Guid pedido_venda_selecionado, string sFilial_ID = "", string sNumero = "", bool Permitir_Limpar_Selecao = true)
        {
            frmBuscar_Pedido_Venda objBusca = new frmBuscar_Pedido_Venda(sFilial_ID, sNumero, Permitir_Limpar_Selecao);
            bool retorno = (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            // The Guid is copied from the form even when the dialog was not confirmed. Callers
            // must test the return value rather than compare the Guid with Guid.Empty.
            pedido_venda_selecionado = objBusca.CALTARIX_Pedido_Venda_Selecionado;
            return retorno;
        }
        #endregion

        #region Exibir - Buscar Nota Fiscal Entrada
        public bool CALTARIX_Exibir_Buscar_Nota_Fiscal_Entrada(out string nota_selecionada, string sFornecedor_ID = "", string sNumero = "", bool Permitir_Limpar_Selecao = true)
        {
			Busca.frmBuscar_Nota_Fiscal_Entrada objBusca = new Busca.frmBuscar_Nota_Fiscal_Entrada(sFornecedor_ID, sNumero, Permitir_Limpar_Selecao);
            bool retorno = (objBusca.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            // The selected note is copied from the form regardless of the dialog result, so the
            // return value alone signals confirmation.
            nota_selecionada = objBusca.CALTARIX_Nota_Fiscal_Entrada_Selecionada;
            return retorno;
        }
        #endregion

        #region Exibir - Buscar Nota Fiscal Propria

        /// <summary>
        /// Exibe a janela para o usuário selecionar notas fiscais próprias de venda ou importação
        /// </summary>
        /// <param name="Multi_Selecao">Caso necesário fazer o tratamento para receber uma ou várias notas, pode-se usar esse parâmetro</param>
        /// <param name="Apenas_Autorizadas">Se passado como true, carregará apenas notas fiscais que estão com Status == NFP_STENFPROPRIA_AUT</param>
        /// <param name="objNotas_Fiscais_Proprias">Notas fiscais selecionadas pelo usuário</param>
        /// <returns>True = O usuário aceitou / False = Cancelou a operação</returns>
        public bool CALTARIX_Exibir_Buscar_Notas_Fiscais_Proprias(out System.Collections.Generic.List<clsNota_Fiscal_Propria> objNotas_Fiscais_Proprias, clsFilial filial = null, bool Multi_Selecao = false, bool Apenas_Autorizadas = false)
        {
            Busca.Nota_Fiscal_Propria.frmBuscar_Nota_Fiscal_Propria objBusca = new Busca.Nota_Fiscal_Propria.frmBuscar_Nota_Fiscal_Propria(filial, Multi_Selecao, Apenas_Autorizadas);

            if (objBusca.ShowDialog() == DialogResult.OK)
            {
                objNotas_Fiscais_Proprias = objBusca.Notas_Selecionadas;
                objBusca.Dispose();
                return true;
            }

            // A cancel returns an empty list, and the form is disposed on both paths.
            objNotas_Fiscais_Proprias = new System.Collections.Generic.List<clsNota_Fiscal_Propria>();
            objBusca.Dispose();

            return false;
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Standard component dispose: the designer container is released only on an explicit
            // Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
