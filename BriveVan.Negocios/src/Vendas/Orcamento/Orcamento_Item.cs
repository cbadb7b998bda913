using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// Wraps one quotation item together with a snapshot of its value properties, so the collection
    /// can tell new, unchanged and edited items apart when it saves.
    /// </summary>
    public class Orcamento_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Instância do item
        /// </summary>
        public clsOrcamento_Item Item
        {
            get { return myItem; }
            private set
            {
                myItem = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Fotografia do item como carregado/confirmado, para comparar com o estado atual
        /// </summary>
        private Dictionary<String, String> myFoto;
        /// <summary>
        /// Preço de lista tomado como referência
        /// </summary>
        private Decimal? myPreco_Original_Referencia;

        public enum eSituacao
        {
            Novo,
            Carregado,
            Alterado,
        }
        /// <summary>
        /// Situação atual do item em relação ao último carregamento/confirmação
        /// </summary>
        public Orcamento_Item.eSituacao Situacao
        {
            get
            {
                // An item counts as new only while it has neither an ID (Int32.MinValue) nor a
                // Pkey. Desfazer_Gravacao resets both fields to return an item to this state.
                if (myItem.ID == Int32.MinValue && myItem.Pkey.IsNullOrWhiteSpace())
                    return eSituacao.Novo;

                // Without a snapshot the item reports Alterado, so it is saved even if no value
                // differs.
                if (myFoto == null)
                    return eSituacao.Alterado;

                // Both dictionaries are built from the same static property arrays, so every
                // current key exists in the snapshot and the indexer cannot miss.
                foreach (KeyValuePair<String, String> par in _Fotografar())
                {
                    if (myFoto[par.Key] != par.Value)
                        return eSituacao.Alterado;
                }

                return eSituacao.Carregado;
            }
        }

        #region GridCol_*
        public Int32 GridCol_ID => myItem.ID;
        public String GridCol_Pkey => myItem.Pkey;
        public Int32 GridCol_Sequencia => myItem.Ordem;
        public String GridCol_Prod_Pkey => myItem.Produto_ID;
        public String GridCol_Codigo => myItem.Produto_Codigo;
        public String GridCol_Descricao => myItem.Descricao_Produto;
        public String GridCol_UN => myItem.Produto_Unidade;
        public Decimal GridCol_Quantidade => myItem.Quantidade;
        public Decimal GridCol_Quantidade_Convertida => myItem.Quantidade_Convertida;
        public Decimal GridCol_Preco_Original => myItem.Preco_Original;
        public Decimal GridCol_Unitario => myItem.Unitario;
        public Decimal GridCol_IPI_Aliquota => myItem.IPI_Aliquota;
        public Decimal GridCol_ICMS_Aliquota => myItem.ICMS_Aliquota;
        public Decimal GridCol_ICMS_ST_Valor => myItem.ICMS_ST_Valor;
        public DateTime GridCol_Data_Entrega => myItem.Data_Entrega;
        public Int32 GridCol_Prazo_Entrega_Dias => myItem.Prazo_Entrega_Dias;
        public String GridCol_Observacoes => myItem.Observacoes;
        #endregion

        private clsOrcamento_Item myItem;

        public Orcamento_Item(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Item(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Carregar(System.Data.DataRow dr)
        {
            myItem = new clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
            myItem.Carregar(dr);
            // Taking the snapshot right after reading the row makes a freshly loaded item report
            // Carregado.
            Confirmar_Gravacao();
        }

        public void Carregar(clsOrcamento_Item objItem)
        {
            myItem = objItem;
            // An item handed in as an object has no snapshot. It reports Novo when it lacks both
            // ID and Pkey, otherwise Alterado, until Confirmar_Gravacao runs.
            myFoto = null;
        }

        /// <summary>
        /// Toma uma fotografia da instância atual (após carregar ou gravar no banco)
        /// </summary>
        internal void Confirmar_Gravacao()
        {
            myFoto = _Fotografar();
            // The list-price reference is reset too, so Preco_Lista_Alterado is false right after
            // loading or saving.
            myPreco_Original_Referencia = myItem.Preco_Original;
            Editado = false;
        }

        /// <summary>
        /// O usuário editou o item desde que a grade passou a exibi-lo
        /// </summary>
        internal Boolean Editado { get; set; }
        /// <summary>
        /// Preço de lista está diferente da referência, ainda que o preço líquido final tenha permanecido o mesmo
        /// </summary>
        internal Boolean Preco_Lista_Alterado()
        {
            // With no reference recorded yet, the list price always counts as changed.
            return !myPreco_Original_Referencia.HasValue || (myPreco_Original_Referencia.Value) != myItem.Preco_Original;
        }
        /// <summary>
        /// Preço de lista ou unitário/desconto de referência foram alterados em relação ao último carregamento/confirmação
        /// </summary>
        internal Boolean Preco_Alterado()
        {
            // A new or unsnapshotted item always counts as having a changed price.
            if (Situacao == eSituacao.Novo || myFoto == null)
                return true;

            Decimal dPreco_Original = _Decimal_Foto("Preco_Original");
            // Net prices are compared instead of Unitario and Fator_Liquidez separately. A change
            // to both that gives the same net price is therefore not a change.
            Decimal dFoto_Preco_Liquido = Venda_Preco_Liquido.Liquido(_Decimal_Foto("Unitario"), _Decimal_Foto("Fator_Liquidez"));
            Decimal dPreco_Liquido = Venda_Preco_Liquido.Liquido(myItem.Unitario, myItem.Fator_Liquidez);
            return dPreco_Original != myItem.Preco_Original || dFoto_Preco_Liquido != dPreco_Liquido;
        }
        /// <summary>
        /// Quantidade foi alterada em relação ao último carregamento/confirmação (ou item ainda nem foi confirmado/gravado)
        /// </summary>
        internal Boolean Quantidade_Alterada()
        {
            if (Situacao == eSituacao.Novo || myFoto == null)
                return true;

            return _Decimal_Foto("Quantidade") != myItem.Quantidade;
        }
        /// <summary>
        /// Quantidade base do kit (Explosao_Quantidade_Pai) foi alterada em relação ao último carregamento/confirmação (ou item ainda nem foi confirmado/gravado)
        /// </summary>
        internal Boolean Quantidade_Pai_Alterada()
        {
            if (Situacao == eSituacao.Novo || myFoto == null)
                return true;

            return _Decimal_Foto("Explosao_Quantidade_Pai") != myItem.Explosao_Quantidade_Pai;
        }

        private Decimal _Decimal_Foto(String sPropriedade)
        {
            // A missing key or unparsable text yields zero. A null value, stored as "\0",
            // therefore reads as 0.
            if (myFoto.TryGetValue(sPropriedade, out String sValor) &&
                Decimal.TryParse(sValor, NumberStyles.Any, CultureInfo.InvariantCulture, out Decimal dValor))
            {
                return dValor;
            }

            return Decimal.Zero;
        }

        /// <summary>
        /// Prepara a instância para ser gravada como uma nova cópia
        /// </summary>
        internal void Duplicar()
        {
            // Clearing the snapshot makes the copy save in full. The list-price reference restarts
            // from the copy's current price.
            myItem.Preparar_Copia();
            myFoto = null;
            myPreco_Original_Referencia = myItem.Preco_Original;
        }

        /// <summary>
        /// Toma como referencia o preço de lista atual para as revisões de preço de tabela
        /// </summary>
        internal void Fixar_Referencia_Preco()
        {
            myPreco_Original_Referencia = myItem.Preco_Original;
        }

        /// <summary>
        /// Herda a referencia do preço de lista da versão anterior do mesmo item
        /// </summary>
        internal void Herdar_Referencia_Preco(Orcamento_Item rascunho)
        {
            // If the earlier version has no reference, the current one is kept.
            if (rascunho != null && rascunho.myPreco_Original_Referencia.HasValue)
                myPreco_Original_Referencia = rascunho.myPreco_Original_Referencia;
        }

        /// <summary>
        /// Fotografa as propriedades de valor do item e de seus Tributos/IBSCBS aninhados em um dicionario
        /// </summary>
        private Dictionary<String, String> _Fotografar()
        {
            Dictionary<String, String> foto = new Dictionary<String, String>();
            // The prefixes keep the item, Tributos and IBSCBS property names apart in one
            // dictionary, for example "Tributos." plus the property name.
            _Fotografar(foto, String.Empty, myPropriedades_Foto, myItem);
            _Fotografar(foto, "Tributos.", myPropriedades_Foto_Tributos, myItem.Tributos);
            // When Tributos is null, IBSCBS is null as well, and all of their properties are
            // recorded as "\0".
            _Fotografar(foto, "IBSCBS.", myPropriedades_Foto_IBSCBS, myItem.Tributos?.IBSCBS);
            return foto;
        }

        private static void _Fotografar(Dictionary<String, String> foto, String sPrefixo, PropertyInfo[] propriedades, Object objeto)
        {
            foreach (PropertyInfo prop in propriedades)
            {
                // With a null object every property is recorded as "\0", so Tributos appearing or
                // disappearing counts as a change.
                Object valor = (objeto == null ? null : prop.GetValue(objeto));
                //decimais com escala alta: normaliza somente a escala do texto (o banco pode gravar mais precisão do que a propriedade tem na leitura, o que faria a comparação falhar) sem corromper o valor
                if (valor is Decimal dValor)
                    valor = dValor / 1.0000000000000000000000000000M;
                // "\0" marks null, so a null value never equals the text of any real value,
                // including an empty string.
                foto[sPrefixo + prop.Name] = (valor == null ? "\0" : Convert.ToString(valor, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Only primitives, String, Decimal, DateTime and their nullable forms are snapshotted.
        /// Nested objects are skipped, which is why Tributos and IBSCBS are walked separately.
        /// </summary>
        private static Boolean _Tipo_Valor(Type tipo)
        {
            Type tipoBase = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return (tipoBase.IsPrimitive || tipoBase == typeof(String) || tipoBase == typeof(Decimal) || tipoBase == typeof(DateTime));
        }

        /// <summary>
        /// DeclaredOnly leaves properties inherited by clsOrcamento_Item out of the snapshot, while
        /// the two tax types include inherited ones. Each array is built once per type.
        /// </summary>
        private static readonly PropertyInfo[] myPropriedades_Foto = typeof(clsOrcamento_Item).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                                                                                                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && _Tipo_Valor(p.PropertyType))
                                                                                                .ToArray();
        private static readonly PropertyInfo[] myPropriedades_Foto_Tributos = typeof(clsVenda_Item_Tributos).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                                                                            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && _Tipo_Valor(p.PropertyType))
                                                                                                            .ToArray();
        private static readonly PropertyInfo[] myPropriedades_Foto_IBSCBS = typeof(clsVenda_Item_IBSCBS).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                                                                            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && _Tipo_Valor(p.PropertyType))
                                                                                                            .ToArray();
    }
}
