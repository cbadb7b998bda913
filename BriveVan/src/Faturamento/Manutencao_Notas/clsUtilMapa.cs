/*
 * Groups the rows of a DataSet's first table by recipient and plots one point per recipient on a
 * DevExpress MapControl. Each point's tooltip shows the city, the summed document total, the
 * document count and whether the coordinates came from the customer record or the city.
 * Carregar_Mapa_Modelo_10 builds Dados objects and binds them through a ListSourceDataAdapter
 * whose attribute mappings supply the tooltip fields. It then replaces every layer above index 0
 * and attaches an Azure-backed mini map. _Pegar_Latitude_Longitude parses coordinates leniently
 * with a city fallback, and rows whose coordinates end as zero are not plotted.
 */
using CALTARIX.Winforms;
using DevExpress.Utils;
using DevExpress.XtraMap;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public static class clsUtilMapa
    {
        #region Constantes
        /// <summary>
        /// Fixed map centre, applied after each load whatever the plotted points are.
        /// </summary>
        const double cntLatitude_SP = -23.5673865;
        const double cntLongitude_SP = -46.5703831821127;
        #endregion

        /// <summary>
        /// Returns without touching the map when the DataSet is null or has no tables. An empty
        /// first table still removes the upper layers and adds an empty layer.
        /// </summary>
        public static void Carregar_Mapa_Modelo_10(DataSet dsDados, MapControl mapControl_Mapa)
        {
            if (dsDados == null)
                return;

            if (dsDados.Tables.Count == 0)
                return;

            // Keyed by the recipient name trimmed and upper-cased, so " acme " and "ACME" add up
            // into one point.
            Dictionary<string, object> dicDados = new Dictionary<string, object>();
            foreach (DataRow item in dsDados.Tables[0].Rows)
            {
                if (dicDados.ContainsKey(item["GridCol_Destinatario"].ToString().Trim().ToUpper()) == false)
                {
                    int iIndex = 0;
                    // Both calls write iIndex, so the value tested below is the one left by the
                    // longitude lookup.
                    double dLatitude = _Pegar_Latitude_Longitude(item, "GridCol_cust_latitude", "GridCol_city_latitude", out iIndex);
                    double dLongitude = _Pegar_Latitude_Longitude(item, "GridCol_cust_longitude", "GridCol_city_longitude", out iIndex);

                    // A recipient whose row lacks usable coordinates is not stored, so its next
                    // row is tried again as a new entry rather than summed.
                    if (dLatitude != 0 && dLongitude != 0)
                    {
                        Dados mapDados = new Dados(dLatitude, dLongitude, item["GridCol_Destinatario"].ToString().Trim().ToUpper());
                        mapDados.Texto_2 = item["GridCol_Destinatario_Cidade"].ToString();
                        if (iIndex == 1)
                            mapDados.Texto_3 = "Cadastro do Cliente";
                        else
                            mapDados.Texto_3 = "Genérica da Cidade";
                        mapDados.Double_1 = System.Convert.ToDouble(item["GridCol_Total_Nota"]);
                        // Double_2 starts at 0 from the constructor, so the first row counts as 1.
                        // Example: rows of 100 and 50 for one recipient end with Double_1 = 150
                        // and Double_2 = 2. Texto_4 is then 150 as currency in the current
                        // culture, and Texto_5 is "2".
                        mapDados.Double_2 += 1;
                        mapDados.Texto_4 = mapDados.Double_1.ToString("C2");
                        mapDados.Texto_5 = mapDados.Double_2.ToString("N0");
                        mapDados.Modelo = "10";
                        mapDados.List_DataRow_1.Add(item);
                        dicDados.Add(item["GridCol_Destinatario"].ToString().Trim().ToUpper(), mapDados);
                    }
                }
                else
                {
                    // Later rows only add their total, raise the count, refresh both formatted
                    // texts and append the row. Coordinates, city and coordinate origin stay those
                    // of the first plotted row.
                    Dados mapDados = (Dados)dicDados[item["GridCol_Destinatario"].ToString().Trim().ToUpper()];
                    mapDados.Double_1 += System.Convert.ToDouble(item["GridCol_Total_Nota"]);
                    mapDados.Double_2 += 1;
                    mapDados.Texto_4 = mapDados.Double_1.ToString("C2");
                    mapDados.Texto_5 = mapDados.Double_2.ToString("N0");
                    mapDados.List_DataRow_1.Add(item);
                }
            }

            List<Dados> list = new List<Dados>();
            foreach (KeyValuePair<string, object> item in dicDados)
            {
                list.Add((Dados)item.Value);
            }

            // Counting down keeps the indexes still to visit from shifting. Stopping at i > 0
            // keeps the first layer.
            for (int i = mapControl_Mapa.Layers.Count - 1; i > 0; i--)
                mapControl_Mapa.Layers.Remove(mapControl_Mapa.Layers[i]);

            mapControl_Mapa.ImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            VectorItemsLayer layer = new VectorItemsLayer();
            layer.Data = _CreateAdapter_Modelo_1(list);
            // Each placeholder names an attribute registered in _CreateAdapter_Modelo_1.
            layer.ToolTipPattern = $"{{Texto_1}}\r\nCidade: {{Texto_2}}\r\nTotal: {{Texto_4}} | Qtde Documentos:{{Texto_5}}\r\n\r\nOrigem da Coordenada: {{Texto_3}}";
            layer.ItemImageIndex = 186;
            mapControl_Mapa.Layers.Add(layer);

            mapControl_Mapa.CenterPoint = new GeoPoint(cntLatitude_SP, cntLongitude_SP);

            // Cria o Mini Mapa.
            MiniMap miniMap = new MiniMap();
            miniMap.Alignment = MiniMapAlignment.BottomLeft;
            miniMap.Layers.Add(new MiniMapImageTilesLayer()
            {
                DataProvider = new AzureMapDataProvider()
                {
                    AzureKey = BriveVan.Global.GlobalUtil.AzureKey
                }
            });

            // Uses the map control's DataBindings as the source, with the fixed centre values
            // placed in the latitude and longitude mappings.
            miniMap.Layers.Add(new MiniMapVectorItemsLayer()
            {
                Data = _CreateMiniMapAdapter(mapControl_Mapa.DataBindings, cntLatitude_SP, cntLongitude_SP)
            });
            mapControl_Mapa.MiniMap = miniMap;

            mapControl_Mapa.Zoom(6);
        }

        /// <summary>
        /// Criar modelo de dados para o mapa de revenda.
        /// </summary>
        /// <param name="source">List</param>
        /// <returns>IMapDataAdapter</returns>
        static IMapDataAdapter _CreateAdapter_Modelo_1(object source)
        {
            // Latitude and Longitude bind to the Dados properties of those names. Each attribute
            // exposes a Dados property under the same name to tooltips and item handlers,
            // including the list of source rows behind the point.
            ListSourceDataAdapter adapter = new ListSourceDataAdapter();
            adapter.DataSource = source;
            adapter.Mappings.Latitude = "Latitude";
            adapter.Mappings.Longitude = "Longitude";
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "ID_1", Name = "ID_1" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "ID_2", Name = "ID_2" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "Modelo", Name = "Modelo" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "List_DataRow_1", Name = "List_DataRow_1" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "Texto_1", Name = "Texto_1" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "Texto_2", Name = "Texto_2" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "Texto_3", Name = "Texto_3" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "Texto_4", Name = "Texto_4" });
            adapter.AttributeMappings.Add(new MapItemAttributeMapping() { Member = "Texto_5", Name = "Texto_5" });
            return adapter;
        }

        /// <summary>
        /// Criar modelo de dados para o mapa do Mini Mapa.
        /// </summary>
        static IMapDataAdapter _CreateMiniMapAdapter(object source, double dLatitude, double dLongitude)
        {
            ListSourceDataAdapter adapter = new ListSourceDataAdapter();
            adapter.DataSource = source;
            adapter.Mappings.Latitude = dLatitude.ToString();
            adapter.Mappings.Longitude = dLongitude.ToString();
            // Every mini-map item is drawn as a red dot of size 8 with a white outline of width 2.
            adapter.PropertyMappings.Add(new MapItemFillMapping() { DefaultValue = System.Drawing.Color.Red });
            adapter.PropertyMappings.Add(new MapItemStrokeMapping() { DefaultValue = System.Drawing.Color.White });
            adapter.PropertyMappings.Add(new MapItemStrokeWidthMapping() { DefaultValue = 2 });
            adapter.PropertyMappings.Add(new MapDotSizeMapping() { DefaultValue = 8 });
            adapter.DefaultMapItemType = MapItemType.Dot;
            return adapter;
        }

        /// <summary>
        /// Pegar as coordenadas do cliente, caso esteja vazio, pegar as da cidade.
        /// </summary>
        static double _Pegar_Latitude_Longitude(DataRow item, string sCampo1, string sCampo2, out int iIndex)
        {
            // Stays 0 when parsing fails, which doubles as the signal to try the city value.
            double dCoordenadas = 0;
            iIndex = 1;

            string sValue_1 = item[sCampo1].ToString();
            // Commas become dots and the "en" culture parses the result, so "-23,55" and "-23.55"
            // both give -23.55 on any machine culture.
            sValue_1 = sValue_1.Replace(",", ".");

            string sValue_2 = item[sCampo2].ToString();
            sValue_2 = sValue_2.Replace(",", ".");

            CultureInfo culRosa = new CultureInfo("en");

            try { dCoordenadas = System.Convert.ToDouble(sValue_1, culRosa); } catch { } // Coordenadas do cliente
            // An empty, non-numeric or zero customer value falls back to the city. iIndex becomes
            // 2 even when the city value also fails, and the method then returns 0.
            if (dCoordenadas == 0)
            {
                try { dCoordenadas = System.Convert.ToDouble(sValue_2, culRosa); } catch { } // Coordenadas da cidade
                iIndex = 2;
            }
            return dCoordenadas;
        }

        /// <summary>
        /// Modelo dos dados para o mapa.
        /// </summary>
        public class Dados
        {
            public string Modelo { get; set; } = string.Empty;
            public string ID_1 { get; set; } = string.Empty;
            public string ID_2 { get; set; } = string.Empty;
            public List<DataRow> List_DataRow_1 { get; set; } = new List<DataRow>();
            public string Texto_1 { get; set; } = string.Empty;
            public string Texto_2 { get; set; } = string.Empty;
            public string Texto_3 { get; set; } = string.Empty;
            public string Texto_4 { get; set; } = string.Empty;
            public string Texto_5 { get; set; } = string.Empty;
            public string Texto_6 { get; set; } = string.Empty;

            /// <summary>
            /// Only Latitude, Longitude and Texto_1 are required. The other texts default to empty,
            /// the three doubles to 0, and IndexImagem is set to 0.
            /// </summary>
            public Dados(double dLatitude, double dLongitude, string sTexto_1, string sTexto_2 = "", string sTexto_3 = "", string sTexto_4 = "", string sTexto_5 = "", string sTexto_6 = "", double dDouble_1 = 0, double dDouble_2 = 0, double dDouble_3 = 0)
            {
                this.Latitude = dLatitude;
                this.Longitude = dLongitude;
                this.IndexImagem = 0;
                this.Texto_1 = sTexto_1;
                this.Texto_2 = sTexto_2;
                this.Texto_3 = sTexto_3;
                this.Texto_4 = sTexto_4;
                this.Texto_5 = sTexto_5;
                this.Texto_6 = sTexto_6;
                this.Double_1 = dDouble_1;
                this.Double_2 = dDouble_2;
                this.Double_3 = dDouble_3;
            }

            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public int IndexImagem { get; set; }
            public double Double_1 { get; set; }
            public double Double_2 { get; set; }
            public double Double_3 { get; set; }
        }
    }
}
