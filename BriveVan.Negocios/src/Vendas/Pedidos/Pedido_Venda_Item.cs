using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Pedidos
{

    /// <Summary>
    /// Item do Pedido de Venda com Situação de Atualização ao Banco de Dados
    /// </Summary>
    public class Pedido_Venda_Item : ClasseBaseConexao
    {

        public enum eSituacao
        {
            Novo,
            Carregado,
            Alterado
        }

        /// <summary>
        /// Computed once for the type and shared by every instance. DeclaredOnly keeps only the
        /// properties declared on clsPedido_Venda_Item itself, not inherited ones. Indexers,
        /// write-only properties and types rejected by _Tipo_Valor are left out.
        /// </summary>
        private static readonly PropertyInfo[] myPropriedades_Foto = typeof(clsPedido_Venda_Item)
            .GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && _Tipo_Valor(p.PropertyType))
            .ToArray();

        /// <summary>
        /// Unlike the item's own list, this one includes inherited properties; their snapshot keys
        /// get the "Tributos." prefix so they can't clash with the item's own names.
        /// </summary>
        private static readonly PropertyInfo[] myPropriedades_Foto_Tributos = typeof(clsVenda_Item_Tributos)
            .GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && _Tipo_Valor(p.PropertyType))
            .ToArray();

        /// <summary>
        /// Snapshot keys for these get the "IBSCBS." prefix; when Tributos is null every one of
        /// them is recorded with the null marker.
        /// </summary>
        private static readonly PropertyInfo[] myPropriedades_Foto_IBSCBS = typeof(clsVenda_Item_IBSCBS)
            .GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && _Tipo_Valor(p.PropertyType))
            .ToArray();

        /// <summary>
        /// Property names that Diferencas skips when listing changes; Situacao and the other checks
        /// still compare them.
        /// </summary>
        private static readonly HashSet<string> myCampos_Calculo = new HashSet<string>()
        {
            "ICMS_Aliquota",
            "ICMS_Base_Calculo_Percentual",
            "IPI_Aliquota",
            "ICMS_ST_IVA",
            "ICMS_ST_Valor_Base",
            "ICMS_ST_Valor",
            "Produto_Origem",
            "Produto_Situacao_Tributaria",
            "Quantidade_Total"
        };

        /// <summary>
        /// Snapshot from the last load or confirmed save, keyed by property name with its prefix.
        /// Null means no snapshot, which makes Situacao report Alterado for any item that isn't
        /// new.
        /// </summary>
        private Dictionary<string, string> myFoto;
        /// <summary>
        /// Reference list price (Preco_Original); while it is null, Preco_Lista_Alterado returns
        /// true.
        /// </summary>
        private decimal? myPreco_Original_Referencia;
        private clsPedido_Venda_Item myItem;
        public clsPedido_Venda_Item Item
        {
            get { return myItem; }
        }

        public eSituacao Situacao
        {
            get
            {
                // An item counts as never persisted only when ID is still int.MinValue and Pkey is
                // also blank; either one being set makes it a stored item.
                if (myItem.ID == int.MinValue && myItem.Pkey.IsNullOrWhiteSpace())
                    return eSituacao.Novo;

                if (myFoto == null)
                    return eSituacao.Alterado;

                // A full fresh snapshot, Tributos and IBSCBS included, is taken on every read, so
                // each call costs a reflection pass; the first differing key decides Alterado.
                foreach (KeyValuePair<string, string> atual in this._Fotografar())
                    if (myFoto[atual.Key] != atual.Value)
                        return eSituacao.Alterado;

                return eSituacao.Carregado;
            }
        }

        public string Numero_Serie { get; set; } = string.Empty;

        /// <summary>
        /// Serial as last read from or written to the database, kept trimmed; Serie_Alterada
        /// compares Numero_Serie against it.
        /// </summary>
        private string mySerie_Gravada = string.Empty;

        /// <summary>
        /// Only Pkey and ID are copied into a new item instance; the other fields stay empty until
        /// Carregar() reads them. With no snapshot, the item reports Alterado, or Novo when ID and
        /// Pkey are unset.
        /// </summary>
        public Pedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao, clsPedido_Venda_Item objPedido_Venda_Item)
            : base(objSessao, objConexao)
        {
            myItem = new clsPedido_Venda_Item(objSessao, objConexao);
            myItem.Pkey = objPedido_Venda_Item.Pkey;
            myItem.ID = objPedido_Venda_Item.ID;
        }

        public Pedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public Pedido_Venda_Item(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Fills the item from the database by its own key but takes no snapshot, so Situacao keeps
        /// reporting Alterado until Confirmar_Gravacao runs.
        /// </summary>
        public void Carregar()
        {
            myItem.Carregar();

            clsProduto Produto = myItem.Produto;
            clsUnidade_Medida UnidadeMedida = myItem.Produto.Unidade_Medida;
        }

        /// <summary>
        /// Adopts the given instance itself, so edits made through either reference reach the same
        /// object. It drops the snapshot so the item is not treated as unchanged.
        /// </summary>
        public void Carregar(clsPedido_Venda_Item objPedido_Venda_Item)
        {
            myItem = objPedido_Venda_Item;
            myFoto = null;
        }

        /// <summary>
        /// Builds the item from a query row and snapshots it immediately, so a freshly loaded item
        /// reports Carregado.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myItem = new clsPedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual);
            myItem.Carregar(dr);
            Confirmar_Gravacao();
        }

        /// <summary>
        /// Prepara o item para ser persistido como um novo item, o que ocorre na duplicação do Pedido de Venda.
        /// </summary>
        internal void Duplicar()
        {
            myItem.Preparar_Copia();
            myFoto = null;
            // The copy's current list price becomes the reference, so Preco_Lista_Alterado reads
            // false until that price changes.
            myPreco_Original_Referencia = myItem.Preco_Original;
            // The serial is cleared both on screen and as recorded, so the copy starts with no
            // equipment linked and Serie_Alterada is false.
            this.Numero_Serie = string.Empty;
            this.mySerie_Gravada = string.Empty;
        }

        /// <summary>
        /// Carrega a série gravada do item (Equipamento) no pedido.
        /// </summary>
        internal void Carregar_Serie(string sSerie)
        {
            // Sets the current and recorded values together, so right after loading Serie_Alterada
            // returns false; for example " X1 " is kept as "X1".
            Numero_Serie = (sSerie ?? string.Empty).Trim();
            mySerie_Gravada = Numero_Serie;
        }

        /// <summary>
        /// Indica se a série do item (Equipamento) na tela difere da já gravada.
        /// </summary>
        internal bool Serie_Alterada()
        {
            // Both sides are trimmed but compared case-sensitively: "x1" against a recorded "X1"
            // counts as changed, while "X1 " does not.
            return (Numero_Serie ?? string.Empty).Trim() != mySerie_Gravada.Trim();
        }

        internal string Serie_Gravada
        {
            get { return mySerie_Gravada; }
        }

        /// <summary>
        /// Fotografa o item recém gravado, para apurar o que o usuário alterar na tela depois.
        /// </summary>
        internal void Confirmar_Gravacao()
        {
            // After these steps the item reports Carregado, every comparison method measures
            // against the values just saved, and Editado is reset.
            myFoto = this._Fotografar();
            myPreco_Original_Referencia = myItem.Preco_Original;
            mySerie_Gravada = (Numero_Serie ?? string.Empty).Trim();
            Editado = false;
        }

        /// <summary>
        /// Indica se o preço original do item mudou desde a referência fixada no carregamento/gravação.
        /// </summary>
        internal bool Preco_Lista_Alterado()
        {
            // Example: a reference of 10.00 with Preco_Original 10.00 gives false; a price of
            // 12.00, or no reference at all, gives true.
            return !myPreco_Original_Referencia.HasValue || myPreco_Original_Referencia.Value != myItem.Preco_Original;
        }

        /// <summary>
        /// Fixa o preço original corrente como referência.
        /// </summary>
        internal void Fixar_Referencia_Preco()
        {
            myPreco_Original_Referencia = myItem.Preco_Original;
        }

        /// <summary>
        /// Assume a referência de preço de outro item, quando este a possuir.
        /// </summary>
        internal void Herdar_Referencia_Preco(Pedido_Venda_Item rascunho)
        {
            // A null item, or one without a reference, leaves this item's reference untouched
            // rather than clearing it.
            if (rascunho != null && rascunho.myPreco_Original_Referencia.HasValue)
                myPreco_Original_Referencia = rascunho.myPreco_Original_Referencia;
        }

        /// <summary>
        /// Indica se a quantidade do pai do kit na tela difere da já gravada, para a explosão dos componentes ser refeita.
        /// </summary>
        internal bool Quantidade_Pai_Alterada()
        {
            // New items and items without a snapshot always count as changed, so the kit explosion
            // is redone for them.
            if (Situacao == eSituacao.Novo || myFoto == null)
                return true;

            // A snapshot value that is missing or not numeric reads as zero through _Decimal_Foto.
            return _Decimal_Foto("Explosao_Quantidade_Pai") != myItem.Explosao_Quantidade_Pai;
        }

        /// <summary>
        /// Indica se foi editado após ser gravado em banco de dados
        /// </summary>
        public bool Editado { get; set; }

        /// <summary>
        /// Lista as diferenças entre o item atual e os valores na última vez que foram gravados no banco de dados pela interface.
        /// Se nunca houver sido gravado até agora, uma lista vazia será retornada.
        /// 
        /// Obs.: somente as propriedades de valor declaradas na própria classe do item são comparadas, por reflexão,
        /// ignorando os campos de cálculo.
        /// </summary>
        internal List<KeyValuePair<string, string>> Diferencas()
        {
            List<KeyValuePair<string, string>> lsDiferencas = new List<KeyValuePair<string, string>>();

            if (myFoto == null)
                return lsDiferencas;

            Dictionary<string, string> foto_atual = new Dictionary<string, string>();
            _Fotografar(foto_atual, string.Empty, myPropriedades_Foto, myItem);

            foreach (KeyValuePair<string, string> atual in foto_atual)
            {
                if (myCampos_Calculo.Contains(atual.Key))
                    continue;

                if (myFoto[atual.Key] != atual.Value)
                {
                    // Each entry pairs the property name with "old → new". For example, Quantidade
                    // going from 3 to 5 yields ("Quantidade", "3 → 5"), and a null side is shown
                    // as "(vazio)".
                    lsDiferencas.Add(new KeyValuePair<string, string>(atual.Key, _Mostrar(myFoto[atual.Key]) + " → " + _Mostrar(atual.Value)));
                }
            }

            return lsDiferencas;
        }

        private static string _Mostrar(string sValor)
        {
            // "\0" is the marker _Fotografar stores for a null value.
            return sValor == "\0" ? "(vazio)" : sValor;
        }

        /// <summary>
        /// Indica se o preço original ou o líquido do item difere do que está salvo.
        /// </summary>
        internal bool Preco_Alterado()
        {
            // New or unsnapshotted items always count as changed.
            if (Situacao == eSituacao.Novo || myFoto == null)
                return true;

            decimal lNovoLiquido_Original = _Decimal_Foto("Preco_Original");
            // The saved net price is rebuilt from the snapshot's Unitario and Fator_Liquidez with
            // the same Venda_Preco_Liquido.Liquido call used for the current values, so both sides
            // are computed the same way.
            decimal lNovoLiquido_Gravado = Venda_Preco_Liquido.Liquido(_Decimal_Foto("Unitario"), _Decimal_Foto("Fator_Liquidez"));

            // A difference in either the list price or the net price is enough to return true.
            return lNovoLiquido_Original != myItem.Preco_Original || lNovoLiquido_Gravado != Venda_Preco_Liquido.Liquido(myItem.Unitario, myItem.Fator_Liquidez);
        }

        /// <summary>
        /// Indica se a quantidade do item difere do que está salva.
        /// </summary>
        internal bool Quantidade_Alterada()
        {
            if (Situacao == eSituacao.Novo || myFoto == null)
                return true;

            return _Decimal_Foto("Quantidade") != myItem.Quantidade;
        }

        /// <summary>
        /// Quantidade deste item como persistida em Pedido_Venda_Item (zero se o item for novo, ainda não salvo).
        /// </summary>
        internal decimal Quantidade_Gravada()
        {
            // A new item has nothing stored yet, so none of its quantity counts as persisted.
            if (Situacao == eSituacao.Novo)
                return decimal.Zero;

            // Without a snapshot, the current quantity is returned as the stored one.
            if (myFoto == null)
                return myItem.Quantidade;

            return _Decimal_Foto("Quantidade");
        }

        private decimal _Decimal_Foto(string sPropriedade)
        {
            // Snapshot strings are written with the invariant culture, so parsing with it reads
            // "1.5" back as 1.5. A missing key, the null marker or any unparseable text yields
            // zero.
            if (myFoto.TryGetValue(sPropriedade, out string sValor) && decimal.TryParse(sValor, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal lValor))
                return lValor;

            return decimal.Zero;
        }

        private Dictionary<string, string> _Fotografar()
        {
            Dictionary<string, string> foto = new Dictionary<string, string>();

            _Fotografar(foto, string.Empty, myPropriedades_Foto, myItem);
            _Fotografar(foto, "Tributos.", myPropriedades_Foto_Tributos, myItem.Tributos);
            // The ?. passes null when there is no Tributos object, and the static overload then
            // stores the null marker for every IBSCBS property.
            _Fotografar(foto, "IBSCBS.", myPropriedades_Foto_IBSCBS, myItem.Tributos?.IBSCBS);

            return foto;
        }

        private static void _Fotografar(Dictionary<string, string> foto, string sPrefixo, PropertyInfo[] propriedades, object objeto)
        {
            foreach (PropertyInfo atual in propriedades)
            {
                // A null object still produces one entry per property, so every snapshot has the
                // same key set and indexing myFoto by a fresh snapshot's key always finds it.
                object valor = objeto == null ? null : atual.GetValue(objeto);
                // o texto do decimal varia entre "3" e "3.00" para o mesmo valor, mascarando a comparação - normalizar remove os zeros
                if (valor is decimal dec)
                    valor = dec / 1.000000000000000000000000000000000m;

                // Converting with the invariant culture keeps decimal separators and date formats
                // independent of the user's regional settings.
                foto[sPrefixo + atual.Name] = valor == null ? "\0" : Convert.ToString(valor, CultureInfo.InvariantCulture);
            }
        }

        private static bool _Tipo_Valor(Type tipo)
        {
            // A Nullable<T> property is judged by T, so int? counts like int. Enums are not
            // primitive, so enum properties are left out, as are classes other than string.
            Type subjacente = Nullable.GetUnderlyingType(tipo) ?? tipo;

            return subjacente.IsPrimitive || subjacente == typeof(string) || subjacente == typeof(decimal) || subjacente == typeof(DateTime);
        }

        public Exception Alterar_Posicao(clsPosicao_Item_Pedido_Venda Nova_Posicao, string Observacoes = "")
        {
            // The ID is checked as text here and sent as an Int parameter.
            if (Nova_Posicao == null || Nova_Posicao.ID.IsNullOrWhiteSpace())
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Nova_Posicao: NULL ou ID Inválido");

            // Any failure, including a Pkey that Guid.Parse can't read, is returned instead of
            // thrown; null means success.
            try
            {
                Stored_Procedure objStProc = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Alterar_Posicao");
                objStProc.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myItem.Pkey));
                objStProc.Adicionar_Parametro("@selip_id", SqlDbType.Int, Nova_Posicao.ID);
                objStProc.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                objStProc.Adicionar_Parametro("@observacoes", SqlDbType.VarChar, Observacoes);

                myConexao.Executar_Stored_Procedure(objStProc);
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        public Exception Registrar_Prorrogacao(ProrrogacaoParams Parametros)
        {
            if (Parametros == null)
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("Parâmetros Inválidos");

            try
            {

                Stored_Procedure objStProc = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Registrar_Prorrogacao");
                objStProc.Adicionar_Parametro("@seli_id", SqlDbType.Int, myItem.ID);
                objStProc.Adicionar_Parametro("@soip_regi_date", SqlDbType.DateTime, Parametros.Data_Emissao);
                objStProc.Adicionar_Parametro("@seli_deli_date", SqlDbType.DateTime, Parametros.Data_Entrega);
                objStProc.Adicionar_Parametro("@Atualizar_PV", SqlDbType.Bit, Parametros.Atualizar_Pedido_Venda);
                objStProc.Adicionar_Parametro("@soip_reason", SqlDbType.VarChar, Parametros.Motivo);
                objStProc.Adicionar_Parametro("@soip_memo", SqlDbType.VarChar, Parametros.Observacoes);
                objStProc.Adicionar_Parametro("@soip_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
                objStProc.Adicionar_Parametro("@soip_tprrg_id", SqlDbType.Int, Parametros.Tipo);

                // The extension and the optional follow-up event are written in one transaction;
                // the catch rolls it back and returns the exception.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objStProc);

                if (Parametros.Gerar_Evento_FollowUp)
                {
                    // Server time, not the local clock, dates the event, its notes and its
                    // reminder.
                    DateTime DataBase = myConexao.Pegar_Data_Servidor();

                    objStProc = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Registrar_Prorrogacao_Pegar_Item");
                    objStProc.Adicionar_Parametro("@seli_id", SqlDbType.Int, myItem.ID);

                    myConexao.Carregar_Stored_Procedure(objStProc);
                    // When the item row isn't found, no event is created but the extension is
                    // still committed.
                    if (objStProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        string Tipo_Prorrogacao = myConexao.Pegar_Campo($"SELECT tprrg_descricao FROM Tipo_Prorrogacao WHERE tprrg_id = {Parametros.Tipo}", null).ToString();
                        DataRow dr = objStProc.Retorno_DataSet.Tables[0].Rows[0];

                        System.Text.StringBuilder objAnotacoes = new System.Text.StringBuilder();
                        objAnotacoes.AppendLine($"O item [{dr["seli_prod_bar__code"]}] - [{dr["seli_prod_desc"]}] foi prorrogado às {DataBase} por {GlobalUtil.Logon.Usuario_Logado.Nome_Login} conforme especificação abaixo:");
                        objAnotacoes.AppendLine($"Emissão............: {Parametros.Data_Emissao.Date}");
                        objAnotacoes.AppendLine($"Tipo...............: {Tipo_Prorrogacao}");
                        objAnotacoes.AppendLine($"Motivo.............: {Parametros.Motivo}");
                        objAnotacoes.AppendLine($"Prorrogado Para....: {Parametros.Data_Entrega.Date}");
                        objAnotacoes.AppendLine($"Observações........: {Parametros.Observacoes}");
                        objAnotacoes.AppendLine();
                        objAnotacoes.Append("** MENSAGEM GERADA AUTOMATICAMENTE PELO SISTEMA **");
                        
                        clsEvento_FollowUp objEvento_FollowUp = new clsEvento_FollowUp(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objEvento_FollowUp.Pedido_Venda = new clsPedido_Venda((clsSessao)null) { Pkey = dr["seli_selo_fkey"].ToString() };
                        // The event spans from the start of the server day to the start of the
                        // next day.
                        objEvento_FollowUp.Data_Hora_Inicio = DataBase.Date;
                        objEvento_FollowUp.Data_Hora_Termino = DataBase.AddDays(1).Date;
                        objEvento_FollowUp.Assunto = $"VALNOTRA 6.0 ATMOS: ATENÇÃO! O item {dr["seli_prod_bar__code"]} - {dr["seli_prod_desc"]} foi prorrogado!";
                        objEvento_FollowUp.Local = string.Empty;
                        objEvento_FollowUp.Prioridade = clsEvento_FollowUp.ePrioridade.Alta;
                        objEvento_FollowUp.Evento_Particular = true;
                        objEvento_FollowUp.Evento_Pessoal = false;
                        objEvento_FollowUp.Anotacoes = objAnotacoes.ToString();
                        objEvento_FollowUp.Categoria = null;
                        objEvento_FollowUp.Evento_Conluido = false;
                        objEvento_FollowUp.Evento_Gera_Ocupacao = false;
                        objEvento_FollowUp.Anotacao_HTML = false;
                        objEvento_FollowUp.Arquivo_Morto = false;
                        objEvento_FollowUp.Proprietario = GlobalUtil.Logon.Usuario_Interno_Sistema;
                        objEvento_FollowUp.Valor = decimal.Zero;
                        // The order's administrative employee, when set, becomes the event's
                        // responsible. Otherwise the creator does, and a different last editor is
                        // added as a participant after the event is saved.
                        if (!dr["selo_adm_empl_fkey"].Equals(DBNull.Value))
                        {
                            objEvento_FollowUp.Responsavel = new clsFuncionario((clsSessao)null) { ID = dr["selo_adm_empl_fkey"].ToString() };
                            objEvento_FollowUp.Salvar();
                        }
                        else
                        {
                            objEvento_FollowUp.Responsavel = new clsFuncionario((clsSessao)null) { ID = dr["Criacao_Empl_Pkey"].ToString() };
                            objEvento_FollowUp.Salvar();
                            if (dr["Alteracao_Empl_Pkey"].ToString() != dr["Criacao_Empl_Pkey"].ToString())
                            {
                                objEvento_FollowUp.Adicionar_Participante(new clsFuncionario((clsSessao)null) { ID = dr["Alteracao_Empl_Pkey"].ToString(), Email_Comercial = dr["empl_email_comercial"].ToString() });
                            }
                        }

                        // The reminder uses the same server moment that appears in the notes.
                        objEvento_FollowUp.Adicionar_Lembrete(DataBase, 0, false);
                    }
                }

                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                return ex;
            }

            return null;
        }

        public class ProrrogacaoParams
        {
            public int Tipo { get; set; }
            /// <summary>
            /// These defaults are taken when the parameter object is created, not when the
            /// extension is registered.
            /// </summary>
            public DateTime Data_Emissao { get; set; } = DateTime.Now;
            public DateTime Data_Entrega { get; set; } = DateTime.Now;
            public string Motivo { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;
            public bool Gerar_Evento_FollowUp { get; set; }
            public bool Atualizar_Pedido_Venda { get; set; }
        }
    }
}
