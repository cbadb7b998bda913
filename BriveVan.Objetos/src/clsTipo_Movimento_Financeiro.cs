/*
 * Represents one financial movement type record and moves it between the object and the database.
 * Carregar fetches a row by ID through a stored procedure, and _Carregar_Campos maps its columns
 * onto the fields. Inserir and Atualizar validate the fields and send them through
 * _Adicionar_Parametros_Campos, then record an audit event built from _Campos_Log. Atualizar first
 * reloads the stored row into a second instance and compares the two _Campos_Log lists, so it
 * writes only when a logged value changed. Carregar_Todos is a static listing query whose WHERE
 * clause is assembled from an FT filter object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Instance state is shared by the load, insert and update paths: Carregar and Inserir fill
    /// myID and mark the instance as loaded, and Atualizar depends on myID already being set.
    /// </summary>
    public class clsTipo_Movimento_Financeiro : ClasseBase
    {
        #region Private Members

        /// <summary>
        /// Behaviour switches of the movement type. Each is persisted as a bit column by
        /// _Adicionar_Parametros_Campos and read back through _Pegar_Bool, so a missing or null
        /// column loads as false.
        /// </summary>
        private bool myMovimento_Emissao;
        private bool myMovimento_Renegociacao;
        private bool myMovimento_Juros;
        private bool myMovimento_Quitacao;
        private bool myMovimento_Gera_Banco;
        private bool myMovimento_Estorno;
        private bool myMovimento_Credito;

        /// <summary>
        /// These start empty rather than null, so the Trim calls in logging and parameter building
        /// work on a new instance.
        /// </summary>
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myCodigo = string.Empty;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Sign of the movement's effect on each amount, stored as the integer -1, 0 or 1 in the
        /// matching mofi_valo_* column.
        /// </summary>
        private eMovimento_Financeiro_Flag myFlag_Valor_Emissao;
        private eMovimento_Financeiro_Flag myFlag_Valor_Liquido;
        private eMovimento_Financeiro_Flag myFlag_Valor_Acrescimo;
        private eMovimento_Financeiro_Flag myFlag_Valor_Desconto;

        #endregion

        #region Enums

        /// <summary>
        /// These numeric values are written straight to the database and cast back on load. They
        /// must stay -1, 0 and 1 to match existing rows and the literals used in Carregar_Todos.
        /// </summary>
        public enum eMovimento_Financeiro_Flag
        {
            Subtrai = -1,
            Neutro = 0,
            Soma = 1
        }

        /// <summary>
        /// These numbers never reach the database. The value is persisted as the bit
        /// mofi_comissionado plus a one-letter type, "C" or "D".
        /// </summary>
        public enum eComissao
        {
            Nao_Gera = 0,
            Credito = 1,
            Debito = 2
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Passes a typed null so that the clsSessao overload of the base constructor is chosen.
        /// </summary>
        public clsTipo_Movimento_Financeiro() : base((clsSessao)null) { }
        public clsTipo_Movimento_Financeiro(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTipo_Movimento_Financeiro(clsSessao objSessao, string sString_Conexao) : base( objSessao, sString_Conexao)
        {
        }

        public clsTipo_Movimento_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base( objSessao, objConexao)
        {
        }

        #endregion

        #region Properties


        // Campos
        public string Codigo
        {
            set { myCodigo = value; }
            get { return myCodigo; }
        }
        
        public bool Movimento_Emissao
        {
            set { myMovimento_Emissao = value; }
            get { return myMovimento_Emissao; }
        }

        public bool Movimento_Renegociacao
        {
            set { myMovimento_Renegociacao = value; }
            get { return myMovimento_Renegociacao; }
        }

        public bool Movimento_Juros
        {
            set { myMovimento_Juros = value; }
            get { return myMovimento_Juros; }
        }

        public bool Movimento_Quitacao
        {
            set { myMovimento_Quitacao = value; }
            get { return myMovimento_Quitacao; }
        }

        public bool Movimento_Gera_Banco
        {
            set { myMovimento_Gera_Banco = value; }
            get { return myMovimento_Gera_Banco; }
        }

        public bool Movimento_Estorno
        {
            set { myMovimento_Estorno = value; }
            get { return myMovimento_Estorno; }
        }

        public bool Movimento_Credito
        {
            set { myMovimento_Credito = value; }
            get { return myMovimento_Credito; }
        }
        /// <summary>
        /// Stored in mofi_valo_nomina and logged with the label Valor Nominal.
        /// </summary>
        public eMovimento_Financeiro_Flag Flag_Valor_Emissao
        {
            set { myFlag_Valor_Emissao = value; }
            get { return myFlag_Valor_Emissao; }
        }

        public eMovimento_Financeiro_Flag Flag_Valor_Liquido
        {
            set { myFlag_Valor_Liquido = value; }
            get { return myFlag_Valor_Liquido; }
        }

        public eMovimento_Financeiro_Flag Flag_Valor_Acrescimo
        {
            set { myFlag_Valor_Acrescimo = value; }
            get { return myFlag_Valor_Acrescimo; }
        }

        /// <summary>
        /// Stored in mofi_valo_descon and logged with the label Abatimento.
        /// </summary>
        public eMovimento_Financeiro_Flag Flag_Valor_Desconto
        {
            set { myFlag_Valor_Desconto = value; }
            get { return myFlag_Valor_Desconto; }
        }

        public string Observacoes
        {
            set { myObservacoes = value; }
            get { return myObservacoes; }
        }

        #endregion

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// New instances start active. On load the value comes from mofi_stat, where 0 means
        /// active.
        /// </summary>
        public bool Ativo { get; set; } = true;

        public bool Imprime_Espelho { get; set; }

        public bool Movimento_Multa { get; set; }

        public bool Movimento_Desconto { get; set; }

        public eComissao Comissao { get; set; }

        /// <summary>
        /// Must be zero or positive when saving, as checked by _Validar_Obrigatorios. A null in the
        /// database loads as 0.
        /// </summary>
        public decimal Valor_Default { get; set; }

        public bool Movimento_Devolucao_Cheque { get; set; }

        public bool Movimento_Liberacao_Comissao { get; set; }

        public bool Movimento_Estorno_Fluxo_Caixa { get; set; }

        public bool Movimento_Desconto_Financeiro { get; set; }



        private void Salvar()
        {
        }





        /// <summary>
        /// Loads the record whose key is in ID and returns true when a row was found. When no row
        /// is found, the fields keep their current values and the method returns false instead of
        /// throwing.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // preparar stored-procedure
            Stored_Procedure oSP = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Financeiro_Carregar_ID");
            // The key is passed as Char, the same type Atualizar uses for @mofi_pkey.
            oSP.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, myID, false);

            // Carregar conforme parâmetros
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                // Every database failure is rethrown through Erros.Traduzir_Erro, the same pattern
                // Inserir and Atualizar use.
                throw Erros.Traduzir_Erro(ex);
            }

            // Passar campos para classe
            bool bCarregado = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Only the first row of the first table is used; the key is expected to identify a
            // single record.
            if (bCarregado)
            {
                _Carregar_Campos(oSP.Retorno_DataSet.Tables[0].Rows[0]);
            }

            // Destruir objetos do banco de dados
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bCarregado;
        }

        /// <summary>
        /// Copies one result row onto the fields. Status is inverted: mofi_stat 0 loads as Ativo
        /// true and any other number as false. This mirrors _Adicionar_Parametros_Campos, which
        /// writes 0 for active and 1 for inactive.
        /// </summary>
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
            // The four flag columns are cast from integers to the enum as they are, so -1 becomes
            // Subtrai, 0 Neutro and 1 Soma.
            myFlag_Valor_Emissao = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_nomina"]);
            myFlag_Valor_Liquido = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_liquid"]);
            myFlag_Valor_Acrescimo = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_acresc"]);
            myFlag_Valor_Desconto = (eMovimento_Financeiro_Flag)Convert.ToInt32(drTipo["mofi_valo_descon"]);
            myObservacoes = drTipo["mofi_memo"].ToString();
            Ativo = Convert.ToInt32(drTipo["mofi_stat"]) == 0;

            // From here on, _Pegar_Bool turns both a missing column and a null value into false.
            // Valor_Default turns a null into 0.
            Imprime_Espelho = _Pegar_Bool(drTipo, "mofi_prin_emissa");
            Movimento_Multa = _Pegar_Bool(drTipo, "mofi_multa");
            Movimento_Desconto = _Pegar_Bool(drTipo, "mofi_desconto");
            Valor_Default = drTipo["mofi_valo_default"] == DBNull.Value ? 0m : Convert.ToDecimal(drTipo["mofi_valo_default"]);
            Movimento_Devolucao_Cheque = _Pegar_Bool(drTipo, "mofi_devolucao_cheque");
            Movimento_Liberacao_Comissao = _Pegar_Bool(drTipo, "mofi_liberacao_comissao");
            Movimento_Estorno_Fluxo_Caixa = _Pegar_Bool(drTipo, "mofi_estorno_fluxo_caixa");
            Movimento_Desconto_Financeiro = _Pegar_Bool(drTipo, "mofi_desconto_financeiro");

            // Commission defaults to Nao_Gera. It changes only when mofi_comissionado is true and
            // the type, trimmed and upper-cased, is "C" or "D". For example, " c" gives Credito,
            // while "X" or an empty type leaves Nao_Gera even with the flag set.
            Comissao = eComissao.Nao_Gera;
            if (_Pegar_Bool(drTipo, "mofi_comissionado"))
            {
                string sTipo = drTipo["mofi_comissionado_tipo"].ToString().Trim().ToUpper();
                if (sTipo == "C")
                    Comissao = eComissao.Credito;
                else if (sTipo == "D")
                    Comissao = eComissao.Debito;
            }
        }

        /// <summary>
        /// Reads a boolean column defensively. A column missing from the row's table, or one
        /// holding DBNull, yields false; any other value goes through Convert.ToBoolean.
        /// </summary>
        private static bool _Pegar_Bool(DataRow drTipo, string sColuna)
        {
            if (!drTipo.Table.Columns.Contains(sColuna) || drTipo[sColuna] == DBNull.Value)
                return false;
            return Convert.ToBoolean(drTipo[sColuna]);
        }

        /// <summary>
        /// Creates a new record from the current fields. The stored procedure generates the code
        /// and returns it; the method then sets Codigo, ID and the loaded state and logs the
        /// inclusion with every field's value.
        /// </summary>
        public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Validation runs first, so nothing is sent for an invalid record.
            _Validar_Obrigatorios();

            Stored_Procedure oSP = new Stored_Procedure("sp_clsTipo_Movimento_Financeiro_Inserir");
            _Adicionar_Parametros_Campos(oSP);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The procedure's first result table must contain a row with mofi_code; the generated
            // code is trimmed before use.
            string sCodigoGerado = oSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_code"].ToString().Trim();
            myCodigo = sCodigoGerado;
            // The key is the generated code with "01" in front, so code "123" gives ID "01123".
            // Carregar and Atualizar later send this ID as @mofi_pkey.
            myID = "01" + sCodigoGerado;
            myCarregado = true;

            // Logging runs after the code and ID are set, so _Novo_Params_Log and _Campos_Log
            // include them.
            var listCampos = _Campos_Log();
            var oLogParams = _Novo_Params_Log(Log_Params);
            // The summary joins "label: value" pairs with " | ", such as "Código: 123 | Descrição:
            // ...". The XML part gets one entry per field, keyed by Chave.
            oLogParams.Info_Observacoes = "Incluído com " + string.Join(" | ", listCampos.Select(c => $"{c.Rotulo}: {c.Valor}"));
            foreach (var c in listCampos)
                oLogParams.Info_Observacoes_XML.Add(c.Chave, c.Valor);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, BriveVan.Objetos.Eventos.eEventos.Financeiro_Tipo_Movimento_Financeiro_Incluido, oLogParams);
        }

        /// <summary>
        /// Saves changes to an existing record and returns whether anything was written. It
        /// compares the fields with the copy currently stored; when no logged value differs, it
        /// returns false without calling the update procedure or registering an event.
        /// </summary>
        public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // ID is required because it identifies both the row to compare against and the row to
            // update.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            _Validar_Obrigatorios();

            // A second instance on the same session and connection loads the stored state to
            // compare against.
            clsTipo_Movimento_Financeiro oAtual = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            oAtual.ID = myID;
            // If the row is no longer found, the update stops with an informative message.
            if (!oAtual.Carregar())
                throw new MensagemInformativa_Exception("Este tipo de movimento não existe mais no banco. Feche a tela e abra de novo.");
            // Codigo is always taken from the database, so a code changed on this instance is
            // neither saved nor reported as a change.
            myCodigo = oAtual.Codigo;

            var listAnterior = oAtual._Campos_Log();
            var listAtual = _Campos_Log();
            var listMudancas = new List<string>();
            var oLogParams = _Novo_Params_Log(Log_Params);
            // Both lists come from _Campos_Log, so they have the same length and order and can be
            // paired by index. Each differing entry is recorded as "old → new", such as "Juros:
            // Não → Sim".
            for (int i = 0; i < listAtual.Count; i++)
            {
                if (listAnterior[i].Valor != listAtual[i].Valor)
                {
                    listMudancas.Add($"{listAtual[i].Rotulo}: {listAnterior[i].Valor} → {listAtual[i].Valor}");
                    oLogParams.Info_Observacoes_XML.Add(listAtual[i].Chave, $"{listAnterior[i].Valor} → {listAtual[i].Valor}");
                }
            }

            // Nothing differs, so there is no database write and no event.
            if (listMudancas.Count == 0)
                return false;

            Stored_Procedure oSP = new Stored_Procedure("sp_clsTipo_Movimento_Financeiro_Atualizar");
            // The key goes before the field parameters. The insert procedure receives the same
            // field set without the key.
            oSP.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, myID, false);
            _Adicionar_Parametros_Campos(oSP);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // After a successful write the instance counts as loaded, and the log lists only the
            // changed fields.
            myCarregado = true;
            oLogParams.Info_Observacoes = string.Join(" | ", listMudancas);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, BriveVan.Objetos.Eventos.eEventos.Financeiro_Tipo_Movimento_Financeiro_Alterado, oLogParams);
            return true;
        }

        /// <summary>
        /// Rules checked before both insert and update: the description must not be blank, and
        /// Valor_Default must not be negative (zero is allowed).
        /// </summary>
        private void _Validar_Obrigatorios()
        {
            if (myNome.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descrição"));
            if (Valor_Default < 0)
                throw new MensagemInformativa_Exception("O valor default não pode ser negativo. Informe zero ou um valor positivo.");
        }

        /// <summary>
        /// Adds every persisted field as a parameter; both the insert and update procedures use it.
        /// Codigo and ID are not among these parameters.
        /// </summary>
        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@mofi_desc", SqlDbType.VarChar, myNome.Trim(), false);
            // Inverse of the load mapping: active is written as 0 and inactive as 1.
            objSP.Adicionar_Parametro("@mofi_stat", SqlDbType.Int, Ativo ? 0 : 1, false);
            // Flags are sent as their numeric enum value, -1, 0 or 1.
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
            // Commission is split into a bit and a type letter. Nao_Gera sends false and an empty
            // type, which loads back as Nao_Gera.
            objSP.Adicionar_Parametro("@mofi_comissionado", SqlDbType.Bit, Comissao != eComissao.Nao_Gera, false);
            objSP.Adicionar_Parametro("@mofi_comissionado_tipo", SqlDbType.Char, Comissao == eComissao.Credito ? "C" : Comissao == eComissao.Debito ? "D" : string.Empty, false);
            objSP.Adicionar_Parametro("@mofi_valo_default", SqlDbType.Money, Valor_Default, false);
            // A null observation is sent as an empty string.
            objSP.Adicionar_Parametro("@mofi_memo", SqlDbType.VarChar, myObservacoes ?? string.Empty, false);
            objSP.Adicionar_Parametro("@mofi_emissao", SqlDbType.Bit, myMovimento_Emissao, false);
            objSP.Adicionar_Parametro("@mofi_renegociacao", SqlDbType.Bit, myMovimento_Renegociacao, false);
            objSP.Adicionar_Parametro("@mofi_devolucao_cheque", SqlDbType.Bit, Movimento_Devolucao_Cheque, false);
            objSP.Adicionar_Parametro("@mofi_liberacao_comissao", SqlDbType.Bit, Movimento_Liberacao_Comissao, false);
            objSP.Adicionar_Parametro("@mofi_credito", SqlDbType.Bit, myMovimento_Credito, false);
            objSP.Adicionar_Parametro("@mofi_estorno_fluxo_caixa", SqlDbType.Bit, Movimento_Estorno_Fluxo_Caixa, false);
            objSP.Adicionar_Parametro("@mofi_desconto_financeiro", SqlDbType.Bit, Movimento_Desconto_Financeiro, false);
        }

        /// <summary>
        /// Builds the event parameters shared by both log calls. The source comes from the caller's
        /// parameters, the document reads "code - name" and the key is the ID. It must therefore be
        /// called after Codigo and ID hold their final values.
        /// </summary>
        private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            return new clsCALTARIX_Evento_Params_Full
            {
                Fonte = Log_Params.Fonte,
                Documento = myCodigo.Trim() + " - " + myNome.Trim(),
                Info_Chave = myID
            };
        }

        /// <summary>
        /// One logged field: Chave keys the XML entry, Rotulo is the label shown in the summary,
        /// and Valor is the value already formatted as text.
        /// </summary>
        private class Campo_Log
        {
            public string Chave;
            public string Rotulo;
            public string Valor;
        }

        /// <summary>
        /// Produces the logged fields in a fixed order. Atualizar pairs two of these lists by
        /// position, so entries must never be added conditionally. Booleans appear as "Sim" or
        /// "Não", and flags by their enum names.
        /// </summary>
        private List<Campo_Log> _Campos_Log()
        {
            var listCampos = new List<Campo_Log>();
            Action<string, string, string> Add = (sChave, sRotulo, sValor) =>
                listCampos.Add(new Campo_Log { Chave = sChave, Rotulo = sRotulo, Valor = sValor });
            Func<bool, string> _Sim_Nao = bValor => bValor ? "Sim" : "Não";

            Add("Codigo", "Código", myCodigo.Trim());
            Add("Descricao", "Descrição", myNome.Trim());
            Add("Ativo", "Ativo", _Sim_Nao(Ativo));
            Add("Valor_Nominal", "Valor Nominal", myFlag_Valor_Emissao.ToString());
            Add("Valor_Liquido", "Valor Líquido", myFlag_Valor_Liquido.ToString());
            Add("Acrescimo", "Acréscimo", myFlag_Valor_Acrescimo.ToString());
            Add("Abatimento", "Abatimento", myFlag_Valor_Desconto.ToString());
            Add("Quitacao", "Quitação do título", _Sim_Nao(myMovimento_Quitacao));
            Add("Estorno", "Estorno de quitação", _Sim_Nao(myMovimento_Estorno));
            Add("Gera_Banco", "Gera movimentação bancária", _Sim_Nao(myMovimento_Gera_Banco));
            Add("Imprime_Espelho", "Imprime espelho da duplicata", _Sim_Nao(Imprime_Espelho));
            Add("Juros", "Juros", _Sim_Nao(myMovimento_Juros));
            Add("Multa", "Multa", _Sim_Nao(Movimento_Multa));
            Add("Desconto", "Desconto", _Sim_Nao(Movimento_Desconto));
            Add("Comissao", "Gera comissão", Comissao == eComissao.Credito ? "Crédito" : Comissao == eComissao.Debito ? "Débito" : "Não");
            // Formatted with two decimals in the current culture, so 5 appears as "5.00" or "5,00"
            // depending on that culture.
            Add("Valor_Default", "Valor default", Valor_Default.ToString("N2"));
            Add("Emissao", "Emissão de título", _Sim_Nao(myMovimento_Emissao));
            Add("Renegociacao", "Baixa de renegociação", _Sim_Nao(myMovimento_Renegociacao));
            Add("Devolucao_Cheque", "Estorno em devolução de cheque", _Sim_Nao(Movimento_Devolucao_Cheque));
            Add("Liberacao_Comissao", "Liberação de comissão", _Sim_Nao(Movimento_Liberacao_Comissao));
            Add("Credito", "Concessão de crédito", _Sim_Nao(myMovimento_Credito));
            Add("Estorno_Fluxo_Caixa", "Estorno no fluxo de caixa", _Sim_Nao(Movimento_Estorno_Fluxo_Caixa));
            Add("Desconto_Financeiro", "Desconto financeiro", _Sim_Nao(Movimento_Desconto_Financeiro));
            Add("Observacao", "Observação", (myObservacoes ?? string.Empty).Trim());
            return listCampos;
        }

        /// <summary>
        /// Filter for Carregar_Todos. Each property narrows the list unless it is Indiferente.
        /// </summary>
        public class FT
        {
            /// <summary>
            /// Ativos has no initializer, so it starts at Sim (0). A new FT therefore lists only
            /// active types unless the caller changes it.
            /// </summary>
            public enum eTp
            {
                Sim = 0,
                Nao = 1,
                Indiferente = 2
            }

            /// <summary>
            /// These numbers differ from eMovimento_Financeiro_Flag: here Subtrai is 0 and Neutro
            /// is 2. Carregar_Todos therefore translates them by name into the stored -1, 0 and 1
            /// rather than casting.
            /// </summary>
            public enum eSm
            {
                Subtrai = 0,
                Soma = 1,
                Neutro = 2,
                Indiferente = 3
            }

            public eTp Ativos { get; set; }
            public eTp Mov_de_Quitacao { get; set; } = eTp.Indiferente;
            public eTp Gera_Movimento_Bancario { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Estorno { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Emissao { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Credito { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Juros { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Desconto { get; set; } = eTp.Indiferente;
            public eSm Valor_Emissao { get; set; } = eSm.Indiferente;
            public eSm Valor_Liquido { get; set; } = eSm.Indiferente;
            public eSm Valor_Acrescimo { get; set; } = eSm.Indiferente;
            public eSm Valor_Abatimento { get; set; } = eSm.Indiferente;
        }

        /// <summary>
        /// Lists the movement types matching the filters, ordered by code. The query is built from
        /// fixed literals only: each selected condition is appended as "column = value AND", and
        /// the dangling keyword is removed at the end.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, FT filtros)
        {
            string sSQL = new StringBuilder().AppendLine()
                .AppendLine("SELECT *")
                .AppendLine("FROM Moviment_Finance_Type")
                .AppendLine("WHERE")
                .ToString().Trim();

            // Sim and Nao choose the stored value to match; Indiferente adds no condition. For
            // status, Sim matches mofi_stat 0, the active value.
            if (filtros.Ativos == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_stat = 0 AND").ToString().Trim();
            else if (filtros.Ativos == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_stat = 1 AND").ToString().Trim();

            if (filtros.Mov_de_Quitacao == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_quit = 1 AND").ToString().Trim();
            else if (filtros.Mov_de_Quitacao == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_quit = 0 AND").ToString().Trim();

            if (filtros.Gera_Movimento_Bancario == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_gera_banco = 1 AND").ToString().Trim();
            else if (filtros.Gera_Movimento_Bancario == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_gera_banco = 0 AND").ToString().Trim();

            if (filtros.Mov_de_Estorno == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_estorno = 1 AND").ToString().Trim();
            else if (filtros.Mov_de_Estorno == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_estorno = 0 AND").ToString().Trim();

            if (filtros.Mov_de_Emissao == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_emissao = 1 AND").ToString().Trim();
            else if (filtros.Mov_de_Emissao == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_emissao = 0 AND").ToString().Trim();

            if (filtros.Mov_de_Credito == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_credito = 1 AND").ToString().Trim();
            else if (filtros.Mov_de_Credito == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_credito = 0 AND").ToString().Trim();

            if (filtros.Mov_de_Juros == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_juros = 1 AND").ToString().Trim();
            else if (filtros.Mov_de_Juros == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_juros = 0 AND").ToString().Trim();

            if (filtros.Mov_de_Desconto == FT.eTp.Sim)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_desconto = 1 AND").ToString().Trim();
            else if (filtros.Mov_de_Desconto == FT.eTp.Nao)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_desconto = 0 AND").ToString().Trim();

            // Soma, Neutro and Subtrai map to the stored 1, 0 and -1.
            if (filtros.Valor_Emissao == FT.eSm.Soma)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_nomina = 1 AND").ToString().Trim();
            else if (filtros.Valor_Emissao == FT.eSm.Neutro)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_nomina = 0 AND").ToString().Trim();
            else if (filtros.Valor_Emissao == FT.eSm.Subtrai)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_nomina = -1 AND").ToString().Trim();

            if (filtros.Valor_Liquido == FT.eSm.Soma)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_liquid = 1 AND").ToString().Trim();
            else if (filtros.Valor_Liquido == FT.eSm.Neutro)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_liquid = 0 AND").ToString().Trim();
            else if (filtros.Valor_Liquido == FT.eSm.Subtrai)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_liquid  = -1 AND").ToString().Trim();

            if (filtros.Valor_Acrescimo == FT.eSm.Soma)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_acresc = 1 AND").ToString().Trim();
            else if (filtros.Valor_Acrescimo == FT.eSm.Neutro)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_acresc = 0 AND").ToString().Trim();
            else if (filtros.Valor_Acrescimo == FT.eSm.Subtrai)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_acresc  = -1 AND").ToString().Trim();

            if (filtros.Valor_Abatimento == FT.eSm.Soma)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_descon = 1 AND").ToString().Trim();
            else if (filtros.Valor_Abatimento == FT.eSm.Neutro)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_descon = 0 AND").ToString().Trim();
            else if (filtros.Valor_Abatimento == FT.eSm.Subtrai)
                sSQL = new StringBuilder().AppendLine(sSQL).AppendLine("mofi_valo_descon  = -1 AND").ToString().Trim();

            // With no condition the text ends in WHERE, which is removed; otherwise the last AND
            // is removed. For example, with only Ativos set to Sim the query ends as "WHERE
            // mofi_stat = 0 ORDER BY mofi_code".
            if (sSQL.EndsWith("WHERE"))
            {
                sSQL = sSQL.Substring(0, sSQL.Length - "WHERE".Length).TrimEnd();
            }
            else if (sSQL.EndsWith("AND"))
            {
                sSQL = sSQL.Substring(0, sSQL.Length - "AND".Length).TrimEnd();
            }

            sSQL = $"{sSQL} ORDER BY mofi_code";
            // The query runs through the connection passed in, since the static method has no
            // instance connection.
            DataSet dsTipos = objConexao.Carregar_DataSet(sSQL);

            return dsTipos;
        }
    }
}
