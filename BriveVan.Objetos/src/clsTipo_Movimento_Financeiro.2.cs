using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BriveVan.Objetos.Eventos;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
	/// Classe que implementa o tipo de movimento financeiro.
	/// </summary>
	/// <remarks>
	/// Os tipos de movimento definem quanto cada movimento financeiro influencia no total do título ou renegociação em que ele foi incluído, além de indicar,
	/// com flags, se o movimento desconta ou não do valor do cheque, se gera movimento na conta bancária, se é automático de estorno, se permite edição etc.
	/// 
	/// Estes tipos de movimento são usados na classe de movimento financeiro (atributo Tipo), e a partir do movimento financeiro é que o título e renegociação
	/// pegará o tipo de movimento para somar ou subtrair no total.
	/// </remarks>
	public class clsTipo_Movimento_Financeiro : ClasseBase
    {
        /// <summary>Formas como um valor do movimento contribui no total do título ou renegociação</summary>
		/// <remarks>Usado nos valores de emissão, líquido, acréscimo e abatimento do movimento financeiro</remarks>
		public enum eMovimento_Financeiro_Flag { Subtrai = -1, Neutro = 0, Soma = 1 }
        /// <summary>
        /// Stored as the mofi_comissionado bit plus a "C" or "D" type, not as this number.
        /// </summary>
        public enum eComissao { Nao_Gera = 0, Credito = 1, Debito = 2 }

		/// <summary>
		/// Class contendo os filtros possíveis na hora de fazer uma consulta de mcovimento financeiro na classe abaixo:
		/// clsTipo_Movimento_Financeiro
		/// </summary>
		public class FT
        {
            /// <summary>
            /// Defaults select active types only and leave every other criterion open.
            /// </summary>
            public eTp Ativos { get; set; } = eTp.Sim;
            public eTp Mov_de_Quitacao { get; set; } = eTp.Indiferente;
            public eTp Gera_Movimento_Bancario { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Estorno { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Emissao { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Credito { get; set; } = eTp.Indiferente;
            public eSm Valor_Emissao { get; set; } = eSm.Indiferente;
            public eSm Valor_Liquido { get; set; } = eSm.Indiferente;
            public eSm Valor_Acrescimo { get; set; } = eSm.Indiferente;
            public eSm Valor_Abatimento { get; set; } = eSm.Indiferente;

			/// <summary>Sim/não/indiferente</summary>
            public enum eTp { Sim, Nao, Indiferente }
            /// <summary>Soma/subtrai/indiferente</summary>
            public enum eSm { Subtrai, Soma, Neutro, Indiferente }
        }

        /// <summary>ID do tipo de movimento.
		/// </summary>
		/// <remarks>E - char(3)
		/// </remarks>
		public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = string.Empty;

		/// <summary>Nome do tipo de movimento.
		/// </summary>
		/// <remarks>E - varchar(50)
		/// </remarks>
		public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
        private string myNome = string.Empty;

		/// <summary>Código do tipo de movimento.
		/// </summary>
		/// <remarks>E - char(2)
		/// </remarks>
		public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }
        private string myCodigo = string.Empty;

        /// <summary>Indica se o tipo de movimento está ativo.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Ativo { get; set; } = true;

        /// <summary>Indica se este movimento de emissão será impresso ou não no espelho da duplicata.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Imprime_Espelho { get; set; } = false;

        /// <summary>Indica se este movimento pode gerar movimento de emissão, como Desconto ou Acréscimo.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Emissao = false;

        /// <summary>Indica se este movimento pode gerar movimento de Renegociação.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Renegociacao = false;

        /// <summary>Indica se este movimento pode gerar movimento de Multa.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Movimento_Multa { get; set; } = false;

        /// <summary>Indica se este movimento pode gerar movimento de Juros.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Juros = false;

        /// <summary>Indica se este movimento pode gerar movimento de Desconto.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Movimento_Desconto { get; set; } = false;

        /// <summary>Indica se este movimento pode gerar movimento de Quitação.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Quitacao = false;

        /// <summary>Indica se este movimento irá gerar movimento bancário ao antecipar títulos e renegociações.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Gera_Banco = false;

        /// <summary>Indica se este movimento pode gerar movimento de Estorno.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Estorno = false;

        /// <summary>Indica se este movimento pode gerar movimento de Séri de ECF - utilizado para ECF que não registram como crédito diretamente na emissão de Cupom fiscal.
        /// </summary>
        /// <remarks>E - bit</remarks>
        private bool myMovimento_Credito = false;

        /// <summary>Indica se o movimento será Comissionado - 0 = Nao Gera; 1 = Crédito; 2 = Débito.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public eComissao Comissao { get; set; } = eComissao.Nao_Gera;

        /// <summary>Indica se o movimento será utilizado para Devolução de Cheque, sendo Débito de Caixa e Crédito do valor no cliente.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Movimento_Devolucao_Cheque { get; set; } = false;

        /// <summary>Indica se o movimento será gerado na liberação de Comissão de Recebimento.
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Movimento_Liberacao_Comissao { get; set; } = false;

        /// <summary>Indica se o movimento faz estorno no fluxo de caixa ao criar um título a partir dele (Esse movimento somente será Fin_Tit_Movim).
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Movimento_Estorno_Fluxo_Caixa { get; set; } = false;

        /// <summary>Indica se o movimento é de desconto financeiro
        /// </summary>
        /// <remarks>E - bit</remarks>
        public bool Movimento_Desconto_Financeiro { get; set; } = false;

        /// <summary>
        /// Hidden from the debugger; the Valor_Default property exposes the same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Default = decimal.Zero;

        /// <summary>Indica se este movimento tem valor default.
        /// </summary>
        /// <remarks>E - money</remarks>
        public decimal Valor_Default { get => myValor_Default; set => myValor_Default = value; }

        /// <summary>Forma de contribuição do valor de juros/multa no total do título ou cheque.
        /// </summary>
        /// <remarks>E - tinyint
        /// </remarks>
        private eMovimento_Financeiro_Flag myFlag_Valor_Emissao = eMovimento_Financeiro_Flag.Neutro;

        /// <summary>Forma de contribuição do valor principal no total do título.
        /// </summary>
        /// <remarks>E - tinyint
        /// </remarks>
        private eMovimento_Financeiro_Flag myFlag_Valor_Liquido = eMovimento_Financeiro_Flag.Neutro;

        /// <summary>Forma de contribuição do valor de acréscimo no total do título - normalmente não é usado por enquanto, principalmente ao usar no controle de cheques.
        /// </summary>
        /// <remarks>E - tinyint
        /// </remarks>
        private eMovimento_Financeiro_Flag myFlag_Valor_Acrescimo = eMovimento_Financeiro_Flag.Neutro;

        /// <summary>Forma de contribuição do valor de desconto no total do título - que no caso da antecipação de cheque inclui o desconto de juros, taxas e cia.
        /// </summary>
        /// <remarks>E - tinyint
        /// </remarks>
        private eMovimento_Financeiro_Flag myFlag_Valor_Desconto = eMovimento_Financeiro_Flag.Neutro;

        /// <summary>Observações do tipo de movimento - não tem muito uso por enquanto.
        /// </summary>
        /// <remarks>E - varchar(1000)
        /// </remarks>
        private string myObservacoes = string.Empty;

        #region Propriedades

        public eMovimento_Financeiro_Flag Flag_Valor_Emissao { get { return myFlag_Valor_Emissao; } set { myFlag_Valor_Emissao = value; } }
        public eMovimento_Financeiro_Flag Flag_Valor_Liquido { get { return myFlag_Valor_Liquido; } set { myFlag_Valor_Liquido = value; } }
        public eMovimento_Financeiro_Flag Flag_Valor_Acrescimo { get { return myFlag_Valor_Acrescimo; } set { myFlag_Valor_Acrescimo = value; } }
        public eMovimento_Financeiro_Flag Flag_Valor_Desconto { get { return myFlag_Valor_Desconto; } set { myFlag_Valor_Desconto = value; } }

        public bool Movimento_Emissao { get { return myMovimento_Emissao; } set { myMovimento_Emissao = value; } }
        public bool Movimento_Renegociacao { get { return myMovimento_Renegociacao; } set { myMovimento_Renegociacao = value; } }
        public bool Movimento_Juros { get { return myMovimento_Juros; } set { myMovimento_Juros = value; } }

        public bool Movimento_Quitacao { get { return myMovimento_Quitacao; } set { myMovimento_Quitacao = value; } }
        public bool Movimento_Gera_Banco { get { return myMovimento_Gera_Banco; } set { myMovimento_Gera_Banco = value; } }

        public bool Movimento_Estorno { get { return myMovimento_Estorno; } set { myMovimento_Estorno = value; } }
        public bool Movimento_Credito { get { return myMovimento_Credito; } set { myMovimento_Credito = value; } }

        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }

        #endregion

        /// <summary>
        /// Uses the session's own connection handling in the base class; the other constructors
        /// accept a connection string or an existing connection.
        /// </summary>
        public clsTipo_Movimento_Financeiro(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsTipo_Movimento_Financeiro(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsTipo_Movimento_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        //---------------------------------------------
        //métodos de banco de dados

        private void Salvar()
        {

        }

        /// <summary>
        /// Método usado para carregar os dados da classe, usando o ID como referência. 
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
		{
			// Loading needs the key; a blank ID is reported as a missing field before any database
			// call.
			if (string.IsNullOrWhiteSpace(myID))
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Financeiro_Carregar_ID");
			objSP.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, myID, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// No matching row returns false and leaves the current field values as they were.
			bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
			if (Retorno) _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);

			// Only the DataSet is disposed; the loaded values have already been copied into the
			// fields.
			objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Retorno;
		}

        /// <summary>Preenche as propriedades da classe com os dados carregados do banco, em um DataRow.</summary>
        private void _Carregar_Campos(DataRow drTipo)
        {
            myCarregado = true;

            myID = drTipo["mofi_pkey"].ToString();
            myNome = drTipo["mofi_desc"].ToString();
            myCodigo = drTipo["mofi_code"].ToString();

            myMovimento_Emissao = _Pegar_Bool(drTipo, "mofi_emissao");
            myMovimento_Renegociacao = _Pegar_Bool(drTipo, "mofi_renegociacao");
            myMovimento_Juros = _Pegar_Bool(drTipo, "mofi_juros");
            myMovimento_Quitacao = _Pegar_Bool(drTipo, "mofi_quit");
            myMovimento_Gera_Banco = _Pegar_Bool(drTipo, "mofi_gera_banco");
            myMovimento_Estorno = _Pegar_Bool(drTipo, "mofi_estorno");
            myMovimento_Credito = _Pegar_Bool(drTipo, "mofi_credito");

            // The four flags are cast straight from the stored integers; a value outside -1, 0 and
            // 1 is not rejected and becomes an unnamed enum value, shown as its number in the log.
            myFlag_Valor_Emissao = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_nomina"]);
            myFlag_Valor_Liquido = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_liquid"]);
            myFlag_Valor_Acrescimo = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_acresc"]);
            myFlag_Valor_Desconto = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_descon"]);
            myObservacoes = drTipo["mofi_memo"].ToString();

            // Status is stored inverted: 0 means active and any other value means inactive, so
            // Ativo true is written back as 0 and false as 1.
            Ativo = (Convert.ToInt32(drTipo["mofi_stat"]) == 0);
            Imprime_Espelho = _Pegar_Bool(drTipo, "mofi_prin_emissa");
            Movimento_Multa = _Pegar_Bool(drTipo, "mofi_multa");
            Movimento_Desconto = _Pegar_Bool(drTipo, "mofi_desconto");
            // A null default value loads as zero, which also passes the non-negative check in
            // _Validar_Obrigatorios.
            Valor_Default = (drTipo["mofi_valo_default"] == DBNull.Value) ? 0M : Convert.ToDecimal(drTipo["mofi_valo_default"]);

            Movimento_Devolucao_Cheque = _Pegar_Bool(drTipo, "mofi_devolucao_cheque");
            Movimento_Liberacao_Comissao = _Pegar_Bool(drTipo, "mofi_liberacao_comissao");
            Movimento_Estorno_Fluxo_Caixa = _Pegar_Bool(drTipo, "mofi_estorno_fluxo_caixa");
            Movimento_Desconto_Financeiro = _Pegar_Bool(drTipo, "mofi_desconto_financeiro");

            Comissao = eComissao.Nao_Gera;
            // Commission is stored as a bit plus a one-letter type. The bit set with any letter
            // other than C or D, after trimming and upper-casing, still loads as Nao_Gera.
            if (_Pegar_Bool(drTipo, "mofi_comissionado"))
            {
                string sComissionado_Tipo = drTipo["mofi_comissionado_tipo"].ToString().Trim().ToUpper();
                if (sComissionado_Tipo == "C") Comissao = eComissao.Credito;
                else if (sComissionado_Tipo == "D") Comissao = eComissao.Debito;
            }
        }

        /// <summary>Converte uma coluna do DataRow para booleano, retornando false se a coluna não existir ou for nula.</summary>
        private static bool _Pegar_Bool(DataRow drTipo, string sColuna)
        {
            // Missing columns are treated as false as well as nulls, so the same loader works on
            // result sets that lack the newer flag columns, such as rows from Carregar_Todos when
            // the table predates them.
            if (!drTipo.Table.Columns.Contains(sColuna) || (drTipo[sColuna] == DBNull.Value)) return false;
            return Convert.ToBoolean(drTipo[sColuna]);
        }

        /// <summary>
        /// Método usado para inserir os dados da tela.
        /// </summary>
        public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Validation runs before the procedure call, so a blank description or negative
            // default never reaches the database.
            _Validar_Obrigatorios();

			Stored_Procedure objSP = new Stored_Procedure("sp_clsTipo_Movimento_Financeiro_Inserir");
			_Adicionar_Parametros_Campos(objSP);

			try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// The insert procedure returns only the generated code; the ID is rebuilt here as "01"
			// followed by that code, so the ID and Codigo stay consistent only while this prefix
			// matches what the database assigns.
			string sIDGerado = objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_code"].ToString().Trim();
			myCodigo = sIDGerado;
			myID = "01" + sIDGerado;

            myCarregado = true;

            List<Campo_Log> listCampos = _Campos_Log();
            clsCALTARIX_Evento_Params_Full eventParams = _Novo_Params_Log(Log_Params);
            // The inclusion log records every field as label and value, joined by " | ", and also
            // adds each one keyed by Chave to the XML detail.
            eventParams.Info_Observacoes = "Incluído com " + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log campo in listCampos) eventParams.Info_Observacoes_XML.Add(campo.Chave, campo.Valor);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Eventos.eEventos.Financeiro_Tipo_Movimento_Financeiro_Incluido, eventParams); 
        }

        /// <summary>
        /// Método usado para atualizar os dados da tela.
        /// Necessário ter preenchido o ID para o sistema indentificar quem a alterar.
        /// </summary>
        public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            _Validar_Obrigatorios();

            // Carrega atual no banco para comparar e mostrar no log todos os campos alterados
            clsTipo_Movimento_Financeiro objBanco = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objBanco.ID = myID;
            // A missing row means the type was removed after the screen loaded it; the update
            // stops before calling the procedure instead of writing to a key that no longer
            // exists.
            if (!objBanco.Carregar()) throw new MensagemInformativa_Exception("Este tipo de movimento não existe mais no banco. Feche a tela e abra de novo.");
            // The code is not edited on screen, so it is taken from the stored row; this keeps the
            // log's Documento text and the "Código" field from showing a blank or stale code as a
            // change.
            myCodigo = objBanco.Codigo;

            List<Campo_Log> listAtual = objBanco._Campos_Log();
            List<Campo_Log> listNova = _Campos_Log();
            List<string> listDifs = new List<string>();
            clsCALTARIX_Evento_Params_Full eventParams = _Novo_Params_Log(Log_Params);
            for (int i = 0; i < listNova.Count; i++)
            {
                // Both lists come from _Campos_Log on objects of the same class, so entries line
                // up by position; adding, removing or reordering a field there keeps the
                // comparison aligned, but comparing lists built by different code would pair the
                // wrong fields.
                if (listAtual[i].Valor == listNova[i].Valor) continue;
                listDifs.Add(listNova[i].Rotulo + ": " + listAtual[i].Valor + " → " + listNova[i].Valor);
                // The XML detail stores each changed field as "old → new" under its key, while the
                // text summary adds the label in front.
                eventParams.Info_Observacoes_XML.Add(listNova[i].Chave, listAtual[i].Valor + " → " + listNova[i].Valor);
            }
            // Returning false here skips both the database update and the audit event, so a save
            // with no visible change leaves no log entry and the caller can tell nothing was
            // written.
            if (listDifs.Count == 0) return false; // nada mudou, não atualiza nem registra log

            Stored_Procedure objSP = new Stored_Procedure("sp_clsTipo_Movimento_Financeiro_Atualizar");
            objSP.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, myID, false);
            _Adicionar_Parametros_Campos(objSP);

            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            myCarregado = true;

            // The event is registered only after the procedure succeeds; if the update throws, no
            // change is logged.
            eventParams.Info_Observacoes = string.Join(" | ", listDifs);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Eventos.eEventos.Financeiro_Tipo_Movimento_Financeiro_Alterado, eventParams);
            return true;
        }

        /// <summary>Valida os campos obrigatórios antes de inserir/atualizar (Descrição e Valor Default).</summary>
        /// <remarks>
        /// Chamado tanto em Inserir quanto em Atualizar, para que a validação fique num ponto só.
        /// </remarks>
        private void _Validar_Obrigatorios()
        {
            // Only the description is required; the default value may be zero but not negative.
            if (myNome.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descrição"));

            if (Valor_Default < 0) throw new MensagemInformativa_Exception("O valor default não pode ser negativo. Informe zero ou um valor positivo.");
        }

        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@mofi_desc", SqlDbType.VarChar, myNome.Trim(), false);
            // Inverse of the status read in _Carregar_Campos: active is written as 0, inactive as
            // 1, matching the mofi_stat = 0 filter used for active types in Carregar_Todos.
            objSP.Adicionar_Parametro("@mofi_stat", SqlDbType.Int, (Ativo) ? 0 : 1, false);
            objSP.Adicionar_Parametro("@mofi_valo_nomina", SqlDbType.Int, (int)myFlag_Valor_Emissao, false);
            objSP.Adicionar_Parametro("@mofi_valo_liquid", SqlDbType.Int, (int)myFlag_Valor_Liquido, false);
            objSP.Adicionar_Parametro("@mofi_valo_acresc", SqlDbType.Int, (int)myFlag_Valor_Acrescimo, false);
            objSP.Adicionar_Parametro("@mofi_valo_descon", SqlDbType.Int, (int)myFlag_Valor_Desconto, false);
            objSP.Adicionar_Parametro("@mofi_quit", SqlDbType.Bit, myMovimento_Quitacao, false);
            objSP.Adicionar_Parametro("@mofi_estorno", SqlDbType.Bit, myMovimento_Estorno, false);
            objSP.Adicionar_Parametro("@mofi_gera_banco", SqlDbType.Bit, myMovimento_Gera_Banco, false);
            objSP.Adicionar_Parametro("@mofi_prin_emissa", SqlDbType.Bit, Imprime_Espelho, false);
            objSP.Adicionar_Parametro("@mofi_juros", SqlDbType.Bit, myMovimento_Juros, false);
            objSP.Adicionar_Parametro("@mofi_multa", SqlDbType.Bit, Movimento_Multa, false);
            objSP.Adicionar_Parametro("@mofi_desconto", SqlDbType.Bit, Movimento_Desconto, false);
            objSP.Adicionar_Parametro("@mofi_comissionado", SqlDbType.Bit, (Comissao != eComissao.Nao_Gera), false);
            // Mirrors the read side: Credito is written as "C", Debito as "D", and Nao_Gera as an
            // empty type with the bit set to false.
            objSP.Adicionar_Parametro("@mofi_comissionado_tipo", SqlDbType.Char, (Comissao == eComissao.Credito) ? "C" : ((Comissao == eComissao.Debito) ? "D" : string.Empty), false);
            objSP.Adicionar_Parametro("@mofi_valo_default", SqlDbType.Money, Valor_Default, false);
            objSP.Adicionar_Parametro("@mofi_memo", SqlDbType.VarChar, (myObservacoes ?? string.Empty), false);
            objSP.Adicionar_Parametro("@mofi_emissao", SqlDbType.Bit, myMovimento_Emissao, false);
            objSP.Adicionar_Parametro("@mofi_renegociacao", SqlDbType.Bit, myMovimento_Renegociacao, false);
            objSP.Adicionar_Parametro("@mofi_devolucao_cheque", SqlDbType.Bit, Movimento_Devolucao_Cheque, false);
            objSP.Adicionar_Parametro("@mofi_liberacao_comissao", SqlDbType.Bit, Movimento_Liberacao_Comissao, false);
            objSP.Adicionar_Parametro("@mofi_credito", SqlDbType.Bit, myMovimento_Credito, false);
            objSP.Adicionar_Parametro("@mofi_estorno_fluxo_caixa", SqlDbType.Bit, Movimento_Estorno_Fluxo_Caixa, false);
            objSP.Adicionar_Parametro("@mofi_desconto_financeiro", SqlDbType.Bit, Movimento_Desconto_Financeiro, false);
        }

        /// <summary>Monta os params completos do log, com o Código + Descrição como documento e o ID como chave.</summary>
        private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            clsCALTARIX_Evento_Params_Full eventParams = new clsCALTARIX_Evento_Params_Full();
            eventParams.Fonte = Log_Params.Fonte;
            // The log document is the code and description trimmed and joined by " - ", for
            // example "05 - Juros"; on insert it uses the code just returned by the database.
            eventParams.Documento = myCodigo.Trim() + " - " + myNome.Trim();
            eventParams.Info_Chave = myID;
            return eventParams;
        }

        /// <summary>Monta a lista de campos do tipo de movimento para o log — usada tanto na inclusão quanto na comparação de alteração.</summary>
        private List<Campo_Log> _Campos_Log()
        {
            List<Campo_Log> listCampos = new List<Campo_Log>();
            // Shared by insert and update, so the log text and the change comparison always use
            // the same labels and formatting.
            Action<string, string, string> Add = (sChave, sRotulo, sValor) => listCampos.Add(new Campo_Log { Chave = sChave, Rotulo = sRotulo, Valor = sValor });
            Func<bool, string> SimNao = bValor => bValor ? "Sim" : "Não";

            Add("Codigo", "Código", myCodigo.Trim());
            Add("Descricao", "Descrição", myNome.Trim());
            Add("Ativo", "Ativo", SimNao(Ativo));
            Add("Valor_Nominal", "Valor Nominal", myFlag_Valor_Emissao.ToString());
            Add("Valor_Liquido", "Valor Líquido", myFlag_Valor_Liquido.ToString());
            Add("Acrescimo", "Acréscimo", myFlag_Valor_Acrescimo.ToString());
            Add("Abatimento", "Abatimento", myFlag_Valor_Desconto.ToString());
            Add("Quitacao", "Quitação do título", SimNao(myMovimento_Quitacao));
            Add("Estorno", "Estorno de quitação", SimNao(myMovimento_Estorno));
            Add("Gera_Banco", "Gera movimentação bancária", SimNao(myMovimento_Gera_Banco));
            Add("Imprime_Espelho", "Imprime espelho da duplicata", SimNao(Imprime_Espelho));
            Add("Juros", "Juros", SimNao(myMovimento_Juros));
            Add("Multa", "Multa", SimNao(Movimento_Multa));
            Add("Desconto", "Desconto", SimNao(Movimento_Desconto));
            Add("Comissao", "Gera comissão", Comissao == eComissao.Credito ? "Crédito" : (Comissao == eComissao.Debito ? "Débito" : "Não"));
            // Formatted with N2 so that values differing only past two decimals compare as equal
            // and do not show up as changes.
            Add("Valor_Default", "Valor default", Valor_Default.ToString("N2"));
            Add("Emissao", "Emissão de título", SimNao(myMovimento_Emissao));
            Add("Renegociacao", "Baixa de renegociação", SimNao(myMovimento_Renegociacao));
            Add("Devolucao_Cheque", "Estorno em devolução de cheque", SimNao(Movimento_Devolucao_Cheque));
            Add("Liberacao_Comissao", "Liberação de comissão", SimNao(Movimento_Liberacao_Comissao));
            Add("Credito", "Concessão de crédito", SimNao(myMovimento_Credito));
            Add("Estorno_Fluxo_Caixa", "Estorno no fluxo de caixa", SimNao(Movimento_Estorno_Fluxo_Caixa));
            Add("Desconto_Financeiro", "Desconto financeiro", SimNao(Movimento_Desconto_Financeiro));
            Add("Observacao", "Observação", (myObservacoes ?? string.Empty).Trim());

            return listCampos;
        }

        /// <summary>Representa um campo do tipo de movimento com chave (p/ XML de log), rótulo (pt-BR) e valor já formatado para o log.</summary>
        private class Campo_Log { public string Chave, Rotulo, Valor; }

        #region Carregamentos

        /// <summary>
		/// Método usado para pegar os tipos de movimento desejados de acordo com o filtro estabelecido.
		/// </summary>
		/// <param name="objConexao">Conexão em uso</param>
		/// <param name="filtros">Filtros selecionados</param>
		public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, FT filtros)
		{
			StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT *");
			sbSQL.AppendLine("FROM Moviment_Finance_Type");
			sbSQL.AppendLine("WHERE");

			// Ativos defaults to Sim in FT, so a new filter lists only active types unless it is
			// set to Indiferente.
			if (filtros.Ativos == FT.eTp.Sim) sbSQL.AppendLine("mofi_stat = 0 AND");
			else if (filtros.Ativos == FT.eTp.Nao) sbSQL.AppendLine("mofi_stat = 1 AND");

			if (filtros.Mov_de_Quitacao == FT.eTp.Sim) sbSQL.AppendLine("mofi_quit = 1 AND");
			else if (filtros.Mov_de_Quitacao == FT.eTp.Nao) sbSQL.AppendLine("mofi_quit = 0 AND");

			if (filtros.Gera_Movimento_Bancario == FT.eTp.Sim) sbSQL.AppendLine("mofi_gera_banco = 1 AND");
			else if (filtros.Gera_Movimento_Bancario == FT.eTp.Nao) sbSQL.AppendLine("mofi_gera_banco = 0 AND");

			if (filtros.Mov_de_Estorno == FT.eTp.Sim) sbSQL.AppendLine("mofi_estorno = 1 AND");
			else if (filtros.Mov_de_Estorno == FT.eTp.Nao) sbSQL.AppendLine("mofi_estorno = 0 AND");

			if (filtros.Mov_de_Emissao == FT.eTp.Sim) sbSQL.AppendLine("mofi_emissao = 1 AND");
			else if (filtros.Mov_de_Emissao == FT.eTp.Nao) sbSQL.AppendLine("mofi_emissao = 0 AND");

			if (filtros.Mov_de_Credito == FT.eTp.Sim) sbSQL.AppendLine("mofi_credito = 1 AND");
			else if (filtros.Mov_de_Credito == FT.eTp.Nao) sbSQL.AppendLine("mofi_credito = 0 AND");

			// FT.eSm is declared in a different order from eMovimento_Financeiro_Flag, so each
			// case maps to the stored value explicitly instead of casting the filter enum.
			if (filtros.Valor_Emissao == FT.eSm.Soma) sbSQL.AppendLine("mofi_valo_nomina = 1 AND");
			else if (filtros.Valor_Emissao == FT.eSm.Neutro) sbSQL.AppendLine("mofi_valo_nomina = 0 AND");
			else if (filtros.Valor_Emissao == FT.eSm.Subtrai) sbSQL.AppendLine("mofi_valo_nomina = -1 AND");

			if (filtros.Valor_Liquido == FT.eSm.Soma) sbSQL.AppendLine("mofi_valo_liquid = 1 AND");
			else if (filtros.Valor_Liquido == FT.eSm.Neutro) sbSQL.AppendLine("mofi_valo_liquid = 0 AND");
			else if (filtros.Valor_Liquido == FT.eSm.Subtrai) sbSQL.AppendLine("mofi_valo_liquid  = -1 AND");

			if (filtros.Valor_Acrescimo == FT.eSm.Soma) sbSQL.AppendLine("mofi_valo_acresc = 1 AND");
			else if (filtros.Valor_Acrescimo == FT.eSm.Neutro) sbSQL.AppendLine("mofi_valo_acresc = 0 AND");
			else if (filtros.Valor_Acrescimo == FT.eSm.Subtrai) sbSQL.AppendLine("mofi_valo_acresc  = -1 AND");

			if (filtros.Valor_Abatimento == FT.eSm.Soma) sbSQL.AppendLine("mofi_valo_descon = 1 AND");
			else if (filtros.Valor_Abatimento == FT.eSm.Neutro) sbSQL.AppendLine("mofi_valo_descon = 0 AND");
			else if (filtros.Valor_Abatimento == FT.eSm.Subtrai) sbSQL.AppendLine("mofi_valo_descon  = -1 AND");

			string sSQL = sbSQL.ToString().Trim();
			// Every condition is appended with a trailing AND, so the text ends either in a bare
			// WHERE when all filters are Indiferente, or in one extra AND; trimming whichever is
			// left gives valid SQL. For example, with only Ativos = Sim the text "WHERE mofi_stat
			// = 0 AND" becomes "WHERE mofi_stat = 0".
			if (sSQL.EndsWith("WHERE")) { sSQL = sSQL.Substring(0, sSQL.Length - "WHERE".Length).TrimEnd(); }
			else if (sSQL.EndsWith("AND")) { sSQL = sSQL.Substring(0, sSQL.Length - "AND".Length).TrimEnd(); }

			sSQL += " ORDER BY mofi_code";
			DataSet rTable = objConexao.Carregar_DataSet(sSQL);
			return rTable;
		}

        #endregion
    }
}
