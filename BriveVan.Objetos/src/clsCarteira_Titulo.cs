using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;


using BriveVan.Objetos.Eventos;


namespace BriveVan.Objetos
{
    /// <summary>
    /// Receivable title portfolio. Inserts, updates and deletes each record an audit event with
    /// field values. An update records one only when a logged field changed.
    /// </summary>
    public class clsCarteira_Titulo : ClasseBase
    {
        #region "Atributos e Propriedades Locais"
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public int Cor_Win32 { get; set; }
        public bool Descontados { get; set; }
        public string Financeira_ID { get; set; } = string.Empty;
        public bool Isolada { get; set; }
        public int Dias_Fluxo { get; set; }
        public bool Ignorar_Fluxo { get; set; }
        #endregion

        #region "Construtores"
        public clsCarteira_Titulo() : base((clsSessao)null) { }
        public clsCarteira_Titulo(clsSessao objSessao) :
            base(objSessao)
        {

        }

        public clsCarteira_Titulo(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {


        }

        public clsCarteira_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {


        }


        #endregion

        #region "Métodos Públicos"
        private void Salvar()
        {

        }

        public void Carregar()
        {


        }

        /// <summary>
        /// Carrega os campos do cadastro e devolve se achou ou não a carteira.
        /// </summary>
        /// <returns></returns>
        public bool Carregar_Cadastro()
        {
            // Valida para ver se a classe tem toda as informações necessárias para carregar  
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Carregar_ID");

            // Throws when ID is blank. Returns false, leaving properties untouched, when no row
            // matches.
            objSP.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used.
            bool bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bCarregou)
                _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bCarregou;
        }


        /// <summary>
        /// Most columns fall back to 0, false or an empty string when missing or NULL, so partial
        /// result sets still load. acpo_pkey and acpo_color have no column check and must be
        /// present.
        /// </summary>
        private void _Carregar_Campos(DataRow drCarteira)
        {
            myCarregado = true;

            ID = drCarteira["acpo_pkey"].ToString();
            Codigo = _Pegar_Texto(drCarteira, "acpo_code");
            Nome = _Pegar_Texto(drCarteira, "acpo_desc");
            // A NULL color becomes 0, which the log shows as "Sem cor".
            Cor_Win32 = drCarteira["acpo_color"] == DBNull.Value ? 0 : Convert.ToInt32(drCarteira["acpo_color"]);
            Descontados = _Pegar_Bool(drCarteira, "acpo_desconto_titulo");
            Financeira_ID = _Pegar_Texto(drCarteira, "acpo_dist_fkey");
            Isolada = _Pegar_Bool(drCarteira, "acpo_agrupamento_isolado");
            Dias_Fluxo = !drCarteira.Table.Columns.Contains("acpo_dias_fluxo") || drCarteira["acpo_dias_fluxo"] == DBNull.Value ? 0 : Convert.ToInt32(drCarteira["acpo_dias_fluxo"]);
            Ignorar_Fluxo = _Pegar_Bool(drCarteira, "acpo_ignorar_fluxo");
        }


        private static bool _Pegar_Bool(DataRow drCarteira, string sColuna)
        {
            if (!drCarteira.Table.Columns.Contains(sColuna) || drCarteira[sColuna] == DBNull.Value)
                return false;

            return Convert.ToBoolean(drCarteira[sColuna]);
        }

        private static string _Pegar_Texto(DataRow drCarteira, string sColuna)
        {
            if (!drCarteira.Table.Columns.Contains(sColuna) || drCarteira[sColuna] == DBNull.Value)
                return string.Empty;

            // Text values are trimmed because Char columns come back space-padded.
            return drCarteira[sColuna].ToString().Trim();
        }

        /// <summary>
        /// Inclui uma nova carteira de títulos.
        /// </summary>
        /// <param name="Log_Params">Contexto do evento de log</param>
        public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Validation runs before any database call, so a blank Nome never reaches the
            // procedure.
            _Validar_Obrigatorios();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Inserir");

            _Adicionar_Parametros_Campos(objSP);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The insert procedure must return the new key in its first row. An empty result
            // throws on Rows[0].
            ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["acpo_pkey"].ToString().Trim();
            // The code is the key without its first two characters. For example, key "XY0007"
            // gives code "0007". A key shorter than two characters throws here.
            Codigo = ID.Substring(2); // retira o prefixo da chave
            objSP.Retorno_DataSet.Dispose();

            myCarregado = true;

            // Registra o evento de inclusão com a ficha completa
            List<Campo_Log> listCampos = _Campos_Log();
            clsCALTARIX_Evento_Params_Full objParams_Evento = _Novo_Params_Log(Log_Params);
            // For example: "Incluída com Código: 0007 | Nome: Cobrança | Cor na Manutenção de
            // Títulos: Sem cor | ...".
            objParams_Evento.Info_Observacoes = "Incluída com " + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log objCampo in listCampos)
                objParams_Evento.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Carteira_Titulo_Incluida, objParams_Evento);
        }

        /// <summary>
        /// Atualiza uma carteira existente.
        /// Compara todos os campos contra o banco e registra no log só o que mudou.
        /// </summary>
        /// <param name="Log_Params">Contexto do evento de log</param>
        public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            _Validar_Obrigatorios();

            // Lê o estado atual no banco para comparar campo a campo
            clsCarteira_Titulo objBanco = new clsCarteira_Titulo(mySessao, myConexao);
            objBanco.ID = ID;
            // If the row was deleted meanwhile, nothing is saved or logged.
            if (objBanco.Carregar_Cadastro() == false)
                throw new MensagemInformativa_Exception("Esta carteira não existe mais no banco. Feche a tela e abra de novo.");

            List<Campo_Log> listCampos_Banco = objBanco._Campos_Log();
            List<Campo_Log> listCampos_Novo = _Campos_Log();

            // Coleta só os campos que mudaram, no formato "rótulo: antigo → novo"
            List<string> listMudancas = new List<string>();
            clsCALTARIX_Evento_Params_Full objParams_Evento = _Novo_Params_Log(Log_Params);
            // Both lists come from _Campos_Log, so they have the same order and count. Pairing by
            // index depends on that.
            for (int i = 0; i < listCampos_Novo.Count; i++)
            {
                // Values are compared as displayed text. Changes that only add surrounding spaces,
                // or move the color between 0 and a negative value ("Sem cor" both times), count
                // as no change and are not saved.
                if (listCampos_Banco[i].Valor == listCampos_Novo[i].Valor)
                    continue;

                // For example: "Nome: Antiga → Nova".
                listMudancas.Add(listCampos_Novo[i].Rotulo + ": " + listCampos_Banco[i].Valor + " → " + listCampos_Novo[i].Valor);
                objParams_Evento.Info_Observacoes_XML.Add(listCampos_Novo[i].Chave, listCampos_Banco[i].Valor + " → " + listCampos_Novo[i].Valor);
            }

            // Returns false without calling the update procedure.
            if (listMudancas.Count == 0)
                return false; // nenhuma alteração, não registra log

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Atualizar");

            objSP.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, ID, false);

            _Adicionar_Parametros_Campos(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            myCarregado = true;

            // Registra o log com o que mudou
            objParams_Evento.Info_Observacoes = string.Join(" | ", listMudancas);
            // The event is written only after the update succeeds. If logging throws, the update
            // has already run.
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Carteira_Titulo_Alterada, objParams_Evento);

            return true;
        }

        /// <summary>
        /// Lista onde a carteira está sendo usada. Se a lista vier vazia, dá para excluir.
        /// </summary>
        public DataTable Verificar_Uso()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Verificar_Uso");

            objSP.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Exclui uma carteira de títulos.
        /// </summary>
        /// <param name="Log_Params">Contexto do evento de log</param>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Lê a ficha ANTES de excluir. Depois de deletar não tem mais nada para mostrar
            clsCarteira_Titulo objBanco = new clsCarteira_Titulo(mySessao, myConexao);
            objBanco.ID = ID;
            if (objBanco.Carregar_Cadastro() == false)
                throw new MensagemInformativa_Exception("Esta carteira não existe mais no banco. Feche a tela e abra de novo.");

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Excluir");

            objSP.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Registra a exclusão com a ficha completa que estava no banco
            List<Campo_Log> listCampos = objBanco._Campos_Log();
            // Built from the stored copy, so Documento shows the code and name that were in the
            // database, not values edited in memory.
            clsCALTARIX_Evento_Params_Full objParams_Evento = objBanco._Novo_Params_Log(Log_Params);
            objParams_Evento.Info_Observacoes = "Excluída. Tinha " + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log objCampo in listCampos)
                objParams_Evento.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Carteira_Titulo_Excluida, objParams_Evento);

            // A classe continua na memória mas a carteira não existe mais
            myCarregado = false;
        }

        /// <summary>
        /// Valida os campos obrigatórios antes de gravar.
        /// Hoje só o Nome é obrigatório.
        /// </summary>
        private void _Validar_Obrigatorios()
        {
            // A name made only of spaces is rejected. It would otherwise be saved as an empty
            // string after Trim.
            if (Nome.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
        }


        /// <summary>
        /// Adiciona todos os parâmetros dos campos editáveis no Stored Procedure.
        /// </summary>
        private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
        {
            // Codigo is not sent. On insert it comes from the returned key.
            objSP.Adicionar_Parametro("@acpo_desc", SqlDbType.VarChar, Nome.Trim(), false);
            // The color column takes a Float, so the int is cast to double.
            objSP.Adicionar_Parametro("@acpo_color", SqlDbType.Float, (double)Cor_Win32, false);
            objSP.Adicionar_Parametro("@acpo_desconto_titulo", SqlDbType.Bit, Descontados, false);
            // A blank financeira is stored as NULL rather than as an empty Char value.
            objSP.Adicionar_Parametro("@acpo_dist_fkey", SqlDbType.Char, string.IsNullOrWhiteSpace(Financeira_ID) ? (object)DBNull.Value : Financeira_ID.Trim(), false);
            objSP.Adicionar_Parametro("@acpo_agrupamento_isolado", SqlDbType.Bit, Isolada, false);
            objSP.Adicionar_Parametro("@acpo_dias_fluxo", SqlDbType.Int, Dias_Fluxo, false);
            objSP.Adicionar_Parametro("@acpo_ignorar_fluxo", SqlDbType.Bit, Ignorar_Fluxo, false);
        }

        /// <summary>
        /// Estrutura para guardar um campo da ficha junto com o nome que aparece na tela,
        /// usado para montar o log de alteração 
        /// </summary>
        private class Campo_Log
        {
            public string Chave;
            public string Rotulo;
            public string Valor;
        }

        /// <summary>
        /// Devolve todos os campos da ficha em formato de (chave, rótulo, valor).
        /// Usado para montar o log.
        /// </summary>
        private List<Campo_Log> _Campos_Log()
        {
            // Order and count must stay fixed. Atualizar matches old and new lists by index. A
            // field left out here never triggers a save in Atualizar.
            List<Campo_Log> listCampos = new List<Campo_Log>();
            Action<string, string, string> AdicionarCampo = (sChave, sRotulo, sValor) =>
                listCampos.Add(new Campo_Log { Chave = sChave, Rotulo = sRotulo, Valor = sValor });
            Func<bool, string> TextoSimNao = bValor => bValor ? "Sim" : "Não";

            string sCor = "Sem cor";
            // The int stores red in the low byte, then green, then blue. It is reordered into
            // #RRGGBB, so 255 (0x0000FF) gives "#FF0000". Zero and negative values show "Sem cor".
            if (Cor_Win32 > 0)
                sCor = string.Format("#{0:X2}{1:X2}{2:X2}", Cor_Win32 & 0xFF, (Cor_Win32 >> 8) & 0xFF, (Cor_Win32 >> 16) & 0xFF);

            AdicionarCampo("Codigo", "Código", Codigo.Trim());
            AdicionarCampo("Nome", "Nome", Nome.Trim());
            AdicionarCampo("Cor", "Cor na Manutenção de Títulos", sCor);
            AdicionarCampo("Descontados", "Carteira de títulos descontados", TextoSimNao(Descontados));
            AdicionarCampo("Financeira", "Financeira", Financeira_ID.Trim());
            AdicionarCampo("Isolada", "Não agrupar nem baixar com outra carteira", TextoSimNao(Isolada));
            AdicionarCampo("Dias_Fluxo", "Dias somados ao vencimento no fluxo", Dias_Fluxo.ToString());
            AdicionarCampo("Ignorar_Fluxo", "Ignorar no fluxo de caixa", TextoSimNao(Ignorar_Fluxo));

            return listCampos;
        }

        /// <summary>
        /// Monta o Params do clsCALTARIX_Evento a partir do Params simples,
        /// com a chave do registro da carteira.
        /// </summary>
        private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Documento is "code - name" taken from this instance, so it reflects whatever values
            // the instance holds when called.
            return new clsCALTARIX_Evento_Params_Full()
            {
                Fonte = Log_Params.Fonte,
                Documento = Codigo.Trim() + " - " + Nome.Trim(),
                Info_Chave = ID
            };
        }

        /// <summary>
        /// Carrega todas as carteiras.
        /// </summary>
        /// <returns></returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // The caller owns the returned DataSet and must dispose it.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCarteira_Titulo_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
