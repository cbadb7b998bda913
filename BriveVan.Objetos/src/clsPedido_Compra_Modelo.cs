using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Modelo (template) de pedido de compra recorrente.
    /// 
    /// O cabeçalho (campos com Item_ID = null) é aplicado sobre cada pedido gerado; cada item do modelo gera
    /// um pedido de compra com seus próprios campos (que sobrescrevem os do cabeçalho).
    /// </summary>
    public class clsPedido_Compra_Modelo : ClasseBase
    {
        //-------------------------------------------------------------------------------------------------
        /* CONSTRUTORES */
        public clsPedido_Compra_Modelo(clsSessao objSessao) : base(objSessao) { }
        public clsPedido_Compra_Modelo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPedido_Compra_Modelo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        //-------------------------------------------------------------------------------------------------
        /* PROPRIEDADES */
        /// <summary>
        /// Id do modelo.
        /// </summary>
        int myID = int.MinValue;
        /// <summary>
        /// int.MinValue marks a model not yet saved: Carregar and Excluir reject it,
        /// Pedidos_Gerados returns 0, and Salvar inserts instead of updating.
        /// </summary>
        public int ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Filial_ID { get; set; } = string.Empty;
        /// <summary>
        /// Nome do modelo.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;
        public DateTime Criacao_Data { get; private set; } = DateTime.MinValue;
        public DateTime Alteracao_Data { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Cabeçalho: campos aplicados sobre cada pedido gerado pelo modelo.
        /// </summary>
        public List<clsPedido_Compra_Modelo_Campo> Campos { get; set; } = new List<clsPedido_Compra_Modelo_Campo>();

        /// <summary>
        /// Itens do modelo: cada item gera um pedido de compra.
        /// </summary>
        public List<clsPedido_Compra_Modelo_Item> Itens { get; set; } = new List<clsPedido_Compra_Modelo_Item>();

        /// <summary>
        /// Rateio por centro de custo/receita dos pedidos gerados pelo modelo.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio { get; set; } = new List<clsCentro_Custo_Receita_Rateio>();

        public enum ePolitica_Entrada
        {
            Classica = 0,
            Itens_Competencia = 1,
            Saldo_Valor = 2,
            Ajustar_Documento = 3
        }
        public ePolitica_Entrada Politica_Entrada { get; set; }

        public bool Pede_Competencia { get; set; }

        public decimal? Tolerancia_Percentual { get; set; }

        public decimal? Tolerancia_Valor { get; set; }

        public bool Inativo { get; set; }

        /// <summary>
        /// Ids gravados no banco, para o Salvar descobrir o que foi removido da lista.
        /// </summary>
        HashSet<int> myItens_Gravados = new HashSet<int>();
        /// <summary>
        /// These snapshots change only in Carregar and after a successful commit in Salvar, so a
        /// failed save still compares against the last persisted state.
        /// </summary>
        HashSet<int> myCampos_Gravados = new HashSet<int>();
        /// <summary>
        /// Keyed by the trimmed cost center code, with the row ID as value, because Salvar matches
        /// rateio lines by code, not by ID.
        /// </summary>
        Dictionary<string, int> myRateio_Gravado = new Dictionary<string, int>();

        //-------------------------------------------------------------------------------------------------
        /* FUNÇÕES */
        /// <summary>
        /// Busca um campo do cabeçalho pelo código (case-insensitive); null se não existir.
        /// </summary>
        public clsPedido_Compra_Modelo_Campo Campo(string sCodigo)
        {
            // Returns the first match when codes repeat, which is also the one Salvar keeps.
            return Campos.FirstOrDefault(x => string.Equals(x.Codigo, sCodigo, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Carrega o modelo informado.
        /// </summary>
        /// <exception cref="CampoNaoPreenchido_Exception">O ID do modelo não foi preenchido</exception>
        public bool Carregar()
        {
            if (myID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Carregar_ID");
            objStored.Adicionar_Parametro("@pcmo_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // An ID with no header row returns false and leaves every property and list untouched.
            bool _Retorno = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);
            if (_Retorno)
                _Carregar_Campos(objStored.Retorno_DataSet);

            objStored.Retorno_DataSet.Dispose();
            return _Retorno;
        }

        /// <summary>
        /// Preenche cabeçalho, itens, campos e rateio a partir do DataSet de myConexao.Carregar_Stored_Procedure.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            // Expects four tables in this order: header, items, fields, rateio. The header row
            // must exist.
            DataRow drow = dsQry.Tables[0].Rows[0];
            myCarregado = true;

            myID = Convert.ToInt32(drow["pcmo_id"]);
            Filial_ID = drow["pcmo_site"].ToString().Trim();
            Nome = drow["pcmo_nome"].ToString().Trim();
            Descricao = (drow["pcmo_descricao"] == DBNull.Value ? string.Empty : drow["pcmo_descricao"].ToString());
            // The cast accepts any number, so a stored value outside ePolitica_Entrada loads
            // without error as an unnamed enum value.
            Politica_Entrada = (ePolitica_Entrada)Convert.ToInt32(drow["pcmo_politica_entrada"]);
            Pede_Competencia = Convert.ToBoolean(drow["pcmo_pede_competencia"]);
            Tolerancia_Percentual = (drow["pcmo_tolerancia_percentual"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(drow["pcmo_tolerancia_percentual"]));
            Tolerancia_Valor = (drow["pcmo_tolerancia_valor"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(drow["pcmo_tolerancia_valor"]));
            Inativo = Convert.ToBoolean(drow["pcmo_inativo"]);
            Criacao_Data = Convert.ToDateTime(drow["pcmo_criacao_data"]);
            // A null change date loads as DateTime.MinValue, the same value an unsaved model has.
            Alteracao_Data = (drow["pcmo_alteracao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drow["pcmo_alteracao_data"]));

            //itens
            Itens = new List<clsPedido_Compra_Modelo_Item>();
            // Lists and snapshots are replaced, not merged, so reloading discards unsaved edits.
            myItens_Gravados = new HashSet<int>();
            Dictionary<int, clsPedido_Compra_Modelo_Item> dItens = new Dictionary<int, clsPedido_Compra_Modelo_Item>();
            foreach (DataRow drItem in dsQry.Tables[1].Rows)
            {
                clsPedido_Compra_Modelo_Item objModelo_Item = new clsPedido_Compra_Modelo_Item
                {
                    ID = Convert.ToInt32(drItem["pcmi_id"]),
                    Ordem = Convert.ToInt32(drItem["pcmi_ordem"]),
                    Repetir_Meses = Convert.ToInt32(drItem["pcmi_repetir_meses"])
                };
                Itens.Add(objModelo_Item);
                // Dictionary.Add throws if the items table repeats an ID.
                dItens.Add(objModelo_Item.ID, objModelo_Item);
                myItens_Gravados.Add(objModelo_Item.ID);
            }

            //campos: pcmc_pcmi_id = null vai para o cabeçalho; senão para o item correspondente
            Campos = new List<clsPedido_Compra_Modelo_Campo>();
            myCampos_Gravados = new HashSet<int>();
            foreach (DataRow drCampo in dsQry.Tables[2].Rows)
            {
                clsPedido_Compra_Modelo_Campo objCampo = new clsPedido_Compra_Modelo_Campo
                {
                    ID = Convert.ToInt32(drCampo["pcmc_id"]),
                    Codigo = drCampo["pcmc_campo"].ToString().Trim(),
                    Modo = clsPedido_Compra_Modelo_Campo.Modo_Da_Letra(drCampo["pcmc_modo"].ToString()),
                    Valor = (drCampo["pcmc_valor"] == DBNull.Value ? string.Empty : drCampo["pcmc_valor"].ToString()),
                    Regra = (drCampo["pcmc_regra"] == DBNull.Value ? string.Empty : drCampo["pcmc_regra"].ToString().Trim())
                };
                // The ID is recorded before the owner is checked. A field whose item is not in the
                // items table is not loaded, but the next Salvar deletes it.
                myCampos_Gravados.Add(objCampo.ID);

                if (drCampo["pcmc_pcmi_id"] == DBNull.Value)
                    Campos.Add(objCampo);
                else if (dItens.TryGetValue(Convert.ToInt32(drCampo["pcmc_pcmi_id"]), out clsPedido_Compra_Modelo_Item objItem))
                    objItem.Campos.Add(objCampo);
            }

            //rateio
            Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            myRateio_Gravado = new Dictionary<string, int>();
            foreach (DataRow drRateio in dsQry.Tables[3].Rows)
            {
                string _Centro_Custo_Receita = drRateio["pcmr_acco_fkey"].ToString().Trim();
                Centros_Custo_Rateio.Add(new clsCentro_Custo_Receita_Rateio
                {
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao) { ID = _Centro_Custo_Receita },
                    Percentual_Rateio = Convert.ToDecimal(drRateio["pcmr_percentual"])
                });
                // If a code repeats, the list holds every row, but the snapshot keeps only the
                // last row ID for that code.
                myRateio_Gravado[_Centro_Custo_Receita] = Convert.ToInt32(drRateio["pcmr_id"]);
            }
        }

        /// <summary>
        /// Salva (insert/update) o modelo com seus itens, campos e rateio. A coleção é a fonte da verdade: o que não
        /// estiver mais na lista é apagado.
        /// </summary>
        /// <exception cref="CampoNaoPreenchido_Exception">Obrigatório não preenchido</exception>
        public void Salvar()
        {
            bool _novo = myID == int.MinValue;

            //guarda os Ids originais dos itens: se o Salvar falhar, o Rollback nao desfaz os Ids atribuidos em memoria
            Dictionary<clsPedido_Compra_Modelo_Item, int> dIds_Originais = Itens.ToDictionary(x => x, x => x.ID);

            try
            {
                myConexao.Transacao_Begin();

                Stored_Procedure objStored = null;
                if (_novo)
                {
                    objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Inserir");
                    objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                }
                else
                {
                    objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Salvar_Atualizar");
                    objStored.Adicionar_Parametro("@pcmo_id", SqlDbType.Int, myID);
                }
                objStored.Adicionar_Parametro("@pcmo_site", SqlDbType.Char, Filial_ID);
                objStored.Adicionar_Parametro("@pcmo_nome", SqlDbType.VarChar, Nome.Trim());
                // A blank description is stored as NULL and loads back as an empty string.
                objStored.Adicionar_Parametro("@pcmo_descricao", SqlDbType.VarChar, (string.IsNullOrWhiteSpace(Descricao) ? System.DBNull.Value : (object)Descricao.Trim()));
                objStored.Adicionar_Parametro("@pcmo_politica_entrada", SqlDbType.TinyInt, (int)Politica_Entrada);
                objStored.Adicionar_Parametro("@pcmo_pede_competencia", SqlDbType.Bit, Pede_Competencia);
                objStored.Adicionar_Parametro("@pcmo_tolerancia_percentual", SqlDbType.Decimal, (Tolerancia_Percentual == null ? DBNull.Value : (object)Tolerancia_Percentual.Value));
                objStored.Adicionar_Parametro("@pcmo_tolerancia_valor", SqlDbType.Decimal, (Tolerancia_Valor == null ? DBNull.Value : (object)Tolerancia_Valor.Value));
                objStored.Adicionar_Parametro("@pcmo_inativo", SqlDbType.Bit, Inativo);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));
                myConexao.Executar_Stored_Procedure(objStored);

                if (_novo)
                    myID = Convert.ToInt32(objStored.Retorno_Valor);

                //itens removidos da coleção (antes de salvar os itens e os campos)
                HashSet<int> _Itens_Na_Lista = new HashSet<int>(Itens.Where(x => x.ID != int.MinValue).Select(x => x.ID));
                // Deleting first frees the orders of removed items, so survivors can take them in
                // _Salvar_Itens without hitting the unique (model, order) key.
                foreach (int _Id in myItens_Gravados.Where(x => !_Itens_Na_Lista.Contains(x)))
                {
                    Stored_Procedure objExcluir = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Item_Excluir");
                    objExcluir.Adicionar_Parametro("@pcmi_id", SqlDbType.Int, _Id);
                    myConexao.Executar_Stored_Procedure(objExcluir);
                }

                //itens primeiro, em duas fases (ver _Salvar_Itens)
                HashSet<int> _Itens_Gravados = _Salvar_Itens();

                //depois os campos (a tabela dos campos referencia os itens)
                HashSet<int> _Campos_Gravados = _Salvar_Campos();

                //rateio por centro de custo/receita
                Dictionary<string, int> _Rateio_Gravado = _Salvar_Rateio();

                //campos removidos da coleção
                foreach (int _Id in myCampos_Gravados.Where(x => !_Campos_Gravados.Contains(x)))
                {
                    Stored_Procedure objExcluir = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Campo_Excluir");
                    objExcluir.Adicionar_Parametro("@pcmc_id", SqlDbType.Int, _Id);
                    myConexao.Executar_Stored_Procedure(objExcluir);
                }

                //rateios removidos da coleção
                foreach (KeyValuePair<string, int> it_rateio in myRateio_Gravado.Where(x => !_Rateio_Gravado.ContainsKey(x.Key)))
                {
                    Stored_Procedure objExcluir = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Rateio_Excluir");
                    objExcluir.Adicionar_Parametro("@pcmr_id", SqlDbType.Int, it_rateio.Value);
                    myConexao.Executar_Stored_Procedure(objExcluir);
                }

                myConexao.Transacao_Commit(false);

                //guarda o que ficou gravado
                myItens_Gravados = _Itens_Gravados;
                myCampos_Gravados = _Campos_Gravados;
                myRateio_Gravado = _Rateio_Gravado;
                myCarregado = true;
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                if (_novo)
                    myID = int.MinValue; //na verdade nao foi gravado
                foreach (KeyValuePair<clsPedido_Compra_Modelo_Item, int> it in dIds_Originais)
                    it.Key.ID = it.Value; //volta os Ids originais dos itens
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Grava os itens em duas fases, para não colidir com a unicidade de (MODELO, ORDEM):
        /// - Fase 1: itens já existentes (ID <> int.MinValue) recebem ordem negativa única (-(índice+1)).
        ///   Itens sem ID ficam de fora dessa fase.
        /// - Fase 2: todos recebem a ordem real 1..N conforme a ordem da coleção.
        /// </summary>
        HashSet<int> _Salvar_Itens()
        {
            HashSet<int> _Itens_Gravados = new HashSet<int>();

            // Example: items at positions 0 and 2 already exist and get orders -1 and -3, while a
            // new item at position 1 is skipped. Negatives never clash with the positive orders
            // still stored, nor with each other.
            for (int i = 0; i < Itens.Count; i++)
            {
                clsPedido_Compra_Modelo_Item objItem = Itens[i];
                if (objItem.ID != int.MinValue)
                    _Salvar_Item(objItem, -(i + 1));
            }

            // Example: swapping two stored items with orders 1 and 2 directly would write order 1
            // while the other row still held it. After phase 1 both hold negatives, so 1 and 2 are
            // free.
            for (int i = 0; i < Itens.Count; i++)
            {
                clsPedido_Compra_Modelo_Item objItem = Itens[i];
                // Ordem is overwritten with the position, so any value set by callers is ignored
                // on save.
                objItem.Ordem = i + 1;
                _Salvar_Item(objItem, objItem.Ordem);
                _Itens_Gravados.Add(objItem.ID);
            }

            return _Itens_Gravados;
        }
        void _Salvar_Item(clsPedido_Compra_Modelo_Item objItem, int iOrdem)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Item_Salvar");
            objStored.Adicionar_Parametro("@pcmi_id", SqlDbType.Int, (objItem.ID == int.MinValue ? DBNull.Value : (object)objItem.ID));
            objStored.Adicionar_Parametro("@pcmi_pcmo_id", SqlDbType.Int, myID);
            objStored.Adicionar_Parametro("@pcmi_ordem", SqlDbType.Int, iOrdem);
            // Values below 1, including 0 and negatives, are stored as 1. The in-memory
            // Repetir_Meses is left as it was.
            objStored.Adicionar_Parametro("@pcmi_repetir_meses", SqlDbType.Int, (objItem.Repetir_Meses < 1 ? 1 : objItem.Repetir_Meses));
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            myConexao.Executar_Stored_Procedure(objStored);
            objItem.ID = Convert.ToInt32(objStored.Retorno_Valor);
        }

        /// <summary>
        /// Grava o cabeçalho (Item_ID = null) e os campos de cada item. Campos sem código são ignorados e
        /// códigos repetidos em um mesmo conjunto são gravados uma única vez (vale o primeiro).
        /// </summary>
        HashSet<int> _Salvar_Campos()
        {
            HashSet<int> _Campos_Gravados = new HashSet<int>();

            // int.MinValue as the item ID marks header fields, which are sent with a NULL item.
            _Salvar_Lista_Campos(Campos, int.MinValue, _Campos_Gravados);

            // This relies on _Salvar_Itens having already given every item a database ID.
            foreach (clsPedido_Compra_Modelo_Item objItem in Itens)
                _Salvar_Lista_Campos(objItem.Campos, objItem.ID, _Campos_Gravados);

            return _Campos_Gravados;
        }
        void _Salvar_Lista_Campos(List<clsPedido_Compra_Modelo_Campo> listCampos, int iItem_ID, HashSet<int> hCampos)
        {
            // The duplicate check runs per list, case-insensitive and after trimming, so " ab" and
            // "AB" count as one. The same code may still appear in the header and in each item.
            HashSet<string> hJa_Gravados = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (clsPedido_Compra_Modelo_Campo objCampo in listCampos)
            {
                string _Codigo = objCampo.Codigo.Trim();
                if (_Codigo.Length == 0 || !hJa_Gravados.Add(_Codigo))
                    continue; //sem codigo, ou repetido neste mesmo conjunto

                Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Campo_Salvar");
                objStored.Adicionar_Parametro("@pcmc_pcmo_id", SqlDbType.Int, myID);
                objStored.Adicionar_Parametro("@pcmc_pcmi_id", SqlDbType.Int, (iItem_ID == int.MinValue ? DBNull.Value : (object)iItem_ID));
                objStored.Adicionar_Parametro("@pcmc_campo", SqlDbType.VarChar, _Codigo);
                objStored.Adicionar_Parametro("@pcmc_modo", SqlDbType.Char, clsPedido_Compra_Modelo_Campo.Letra_Do_Modo(objCampo.Modo));
                // Valor is not trimmed. Only an empty string becomes NULL, and whitespace is kept
                // as entered, unlike Regra.
                objStored.Adicionar_Parametro("@pcmc_valor", SqlDbType.VarChar, (string.IsNullOrEmpty(objCampo.Valor) ? DBNull.Value : (object)objCampo.Valor));
                objStored.Adicionar_Parametro("@pcmc_regra", SqlDbType.VarChar, (string.IsNullOrWhiteSpace(objCampo.Regra) ? System.DBNull.Value : (object)objCampo.Regra.Trim()));
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(objStored);
                // The field's ID is replaced by the key the procedure returns.
                objCampo.ID = Convert.ToInt32(objStored.Retorno_Valor);
                hCampos.Add(objCampo.ID);
            }
        }

        /// <summary>
        /// Grava os centros de custo/receita do rateio do modelo.
        /// </summary>
        Dictionary<string, int> _Salvar_Rateio()
        {
            Dictionary<string, int> dRateio = new Dictionary<string, int>();
            foreach (clsCentro_Custo_Receita_Rateio itRateio in Centros_Custo_Rateio)
            {
                // Codes are trimmed before comparing, so "A " and "A" count as one line and the
                // first one keeps its percentage.
                string _Centro_Custo_Receita = itRateio.ID.Trim();
                if (_Centro_Custo_Receita.Length == 0 || dRateio.ContainsKey(_Centro_Custo_Receita))
                    continue; //sem codigo, ou repetido

                Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Rateio_Salvar");
                objStored.Adicionar_Parametro("@pcmr_pcmo_id", SqlDbType.Int, myID);
                objStored.Adicionar_Parametro("@pcmr_acco_fkey", SqlDbType.Char, _Centro_Custo_Receita);
                objStored.Adicionar_Parametro("@pcmr_percentual", SqlDbType.Decimal, itRateio.Percentual_Rateio);
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                myConexao.Executar_Stored_Procedure(objStored);
                dRateio.Add(_Centro_Custo_Receita, Convert.ToInt32(objStored.Retorno_Valor));
            }

            return dRateio;
        }

        /// <summary>
        /// Exclui o modelo informado.
        /// </summary>
        /// <exception cref="CampoNaoPreenchido_Exception">O ID do modelo não foi preenchido</exception>
        public void Excluir()
        {
            if (myID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Excluir");
            objStored.Adicionar_Parametro("@pcmo_id", SqlDbType.Int, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Quantidade de pedidos de compra gerados por este modelo e a data do último pedido
        /// (DateTime.MinValue quando não há).
        /// </summary>
        public int Pedidos_Gerados(out DateTime dUltimo_Pedido)
        {
            dUltimo_Pedido = DateTime.MinValue;
            // An unsaved model returns 0 without touching the database.
            if (myID == int.MinValue)
                return 0;

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPedido_Compra_Modelo_Pedidos_Gerados");
            objStored.Adicionar_Parametro("@pcmo_id", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read.
            DataRow drow = objStored.Retorno_DataSet.Tables[0].Rows[0];
            int _Total = Convert.ToInt32(drow["Pedidos"]);
            if (drow["Ultimo_Pedido"] != DBNull.Value)
                dUltimo_Pedido = Convert.ToDateTime(drow["Ultimo_Pedido"]);

            objStored.Retorno_DataSet.Dispose();
            return _Total;
        }
    }
}
