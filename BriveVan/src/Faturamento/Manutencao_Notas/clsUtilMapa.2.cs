/*
 * Plots fiscal documents on a DevExpress map, one marker per recipient. Carregar_Mapa_Modelo_10
 * walks the first table of the DataSet and groups rows by their trimmed, upper-cased recipient. It
 * resolves coordinates through _Pegar_Latitude_Longitude and adds note totals and document counts
 * into Dados objects. The resulting list is bound through _CreateAdapter_Modelo_1 to a new vector
 * layer, whose tooltip reads the Dados text properties. _CreateMiniMapAdapter supplies the dot
 * styling for the mini map. Dados is a general holder whose numbered Texto and Double fields mean
 * only what the caller puts in them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public static class clsUtilMapa
    {
        /// <summary>
        /// The fixed point the main map is centred on, also passed to the mini map adapter.
        /// </summary>
        private const double cntLatitude_SP = -23.5673865;
        private const double cntLongitude_SP = -46.5703831821127;

        #region Métodos Públicos

        /// <summary>
        /// Reads the columns GridCol_Destinatario, GridCol_Destinatario_Cidade, GridCol_Total_Nota
        /// and the customer and city latitude/longitude columns; a missing column makes the indexer
        /// throw, and nothing here catches it. A null DataSet or one with no tables returns early
        /// and leaves the map untouched.
        /// </summary>
        public static void Carregar_Mapa_Modelo_10(DataSet dsDados, MapControl mapControl_Mapa)
        {
            if (dsDados == null) return;
            if (dsDados.Tables.Count == 0) return;
            // The key is the recipient trimmed and upper-cased, so "Acme " and "ACME" share one
            // marker.
            Dictionary<string, object> objDic = new Dictionary<string, object>();

            Dados objDados;
            // Each call below overwrites iIndex, so after both calls it reflects only the
            // longitude lookup.
            int iIndex = 0;
            foreach (DataRow item in dsDados.Tables[0].Rows)
            {
                if (!objDic.ContainsKey(item["GridCol_Destinatario"].ToString().Trim().ToUpper()))
                {
                    // Customer coordinates are tried first; the city column is used only when the
                    // customer value is 0 or cannot be parsed.
                    double dCust_latitude = _Pegar_Latitude_Longitude(item, "GridCol_cust_latitude", "GridCol_city_latitude", out iIndex);
                    double dCust_longitude = _Pegar_Latitude_Longitude(item, "GridCol_cust_longitude", "GridCol_city_longitude", out iIndex);

                    // A row with no usable coordinate adds no entry, so a recipient first seen
                    // without coordinates gets no marker yet; a later row for the same recipient
                    // that has coordinates can still create it.
                    if ((dCust_latitude != 0) && (dCust_longitude != 0))
                    {
                        objDados = new Dados(dCust_latitude, dCust_longitude, item["GridCol_Destinatario"].ToString().Trim().ToUpper());
                        objDados.Texto_2 = item["GridCol_Destinatario_Cidade"].ToString();
                        if (iIndex == 1)
                            objDados.Texto_3 = "Cadastro do Cliente";
                        else
                            objDados.Texto_3 = "Genérica da Cidade";
                        objDados.Double_1 = Convert.ToDouble(item["GridCol_Total_Nota"]);
                        // Double_2 starts at 0 from the constructor, so the first row gives a
                        // count of 1.
                        objDados.Double_2 += 1;
                        // Texto_4 and Texto_5 hold the formatted text the tooltip shows, using the
                        // current culture's currency and number formats.
                        objDados.Texto_4 = objDados.Double_1.ToString("C2");
                        objDados.Texto_5 = objDados.Double_2.ToString("N0");
                        objDados.Modelo = "10";
                        // Keeps the source rows so that each marker carries every row it
                        // aggregates through the List_DataRow_1 attribute.
                        objDados.List_DataRow_1.Add(item);

                        objDic.Add(item["GridCol_Destinatario"].ToString().Trim().ToUpper(), objDados);
                    }
                }
                else
                {
                    // Once the key exists, rows are added whatever their own coordinates are; for
                    // example, totals of 100 and 50 for one recipient give Double_1 150 and
                    // Double_2 2.
                    Dados objDadosAux = (Dados)objDic[item["GridCol_Destinatario"].ToString().Trim().ToUpper()];
                    objDadosAux.Double_1 += Convert.ToDouble(item["GridCol_Total_Nota"]);
                    objDadosAux.Double_2 += 1;
                    // Rebuilt on every addition so that the tooltip text matches the running total
                    // and count.
                    objDadosAux.Texto_4 = objDadosAux.Double_1.ToString("C2");
                    objDadosAux.Texto_5 = objDadosAux.Double_2.ToString("N0");
                    objDadosAux.List_DataRow_1.Add(item);
                }
            }

            List<Dados> ltDados = new List<Dados>();
            foreach (KeyValuePair<string, object> item in objDic)
            {
                ltDados.Add((Dados)item.Value);
            }

            //Carregar
            for (int cI = mapControl_Mapa.Layers.Count - 1; cI > 0; cI--)
            {
                mapControl_Mapa.Layers.Remove(mapControl_Mapa.Layers[cI]);
            }

            mapControl_Mapa.ImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            VectorItemsLayer itemsLayer = new VectorItemsLayer();
            itemsLayer.Data = _CreateAdapter_Modelo_1(ltDados);
            // Each brace placeholder names an attribute mapped in _CreateAdapter_Modelo_1; a name
            // not mapped there would not be filled in.
            itemsLayer.ToolTipPattern = "{Texto_1}\r\nCidade: {Texto_2}" + "\r\nTotal: {Texto_4} | Qtde Documentos:{Texto_5}" + "\r\n\r\nOrigem da Coordenada: {Texto_3}";
            itemsLayer.ItemImageIndex = 186;
            mapControl_Mapa.Layers.Add(itemsLayer);

            // The centre and the zoom below are fixed and do not depend on where the markers were
            // plotted.
            mapControl_Mapa.CenterPoint = new GeoPoint(cntLatitude_SP, cntLongitude_SP);
            MiniMap miniMap_1 = new MiniMap
            {
                Alignment = MiniMapAlignment.BottomRight
            };
            miniMap_1.Layers.Add(new MiniMapImageTilesLayer
            {
                DataProvider = new AzureMapDataProvider
                {
                    AzureKey = BriveVan.Global.GlobalUtil.AzureKey
                }
            });
            miniMap_1.Layers.Add(new MiniMapVectorItemsLayer { Data = _CreateMiniMapAdapter(mapControl_Mapa.DataBindings, cntLatitude_SP, cntLongitude_SP) });
            mapControl_Mapa.MiniMap = miniMap_1;

            mapControl_Mapa.Zoom(6);
        }

        /// <summary>
        /// Places each item from its Latitude and Longitude properties and exposes every listed
        /// member as an attribute of the same name, which the tooltip uses and through which a
        /// marker's rows can be read back.
        /// </summary>
        private static IMapDataAdapter _CreateAdapter_Modelo_1(object source)
        {
            ListSourceDataAdapter objListSourceDataAdapter = new ListSourceDataAdapter();
            objListSourceDataAdapter.DataSource = source;
            objListSourceDataAdapter.Mappings.Latitude = "Latitude";
            objListSourceDataAdapter.Mappings.Longitude = "Longitude";
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "ID_1", Name = "ID_1" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "ID_2", Name = "ID_2" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "Modelo", Name = "Modelo" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "List_DataRow_1", Name = "List_DataRow_1" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "Texto_1", Name = "Texto_1" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "Texto_2", Name = "Texto_2" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "Texto_3", Name = "Texto_3" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "Texto_4", Name = "Texto_4" });
            objListSourceDataAdapter.AttributeMappings.Add(new MapItemAttributeMapping { Member = "Texto_5", Name = "Texto_5" });

            return objListSourceDataAdapter;
        }

        /// <summary>
        /// The mini map items are drawn as dots with a red fill, a white stroke 2 wide and a size
        /// of 8.
        /// </summary>
        private static IMapDataAdapter _CreateMiniMapAdapter(object source, double dLatitude, double dLongitude)
        {
            ListSourceDataAdapter adapter = new ListSourceDataAdapter();
            adapter.DataSource = source;
            adapter.Mappings.Latitude = dLatitude.ToString();
            adapter.Mappings.Longitude = dLongitude.ToString();
            adapter.PropertyMappings.Add(new MapItemFillMapping { DefaultValue = Color.Red });
            adapter.PropertyMappings.Add(new MapItemStrokeMapping { DefaultValue = Color.White });
            adapter.PropertyMappings.Add(new MapItemStrokeWidthMapping { DefaultValue = 2 });
            adapter.PropertyMappings.Add(new MapDotSizeMapping { DefaultValue = 8 });
            adapter.DefaultMapItemType = MapItemType.Dot;
            return adapter;
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Returns the value of sCampo1, or the value of sCampo2 when the first is 0 or cannot be
        /// parsed; iIndex is 1 when the first field was used and 2 when the fallback was tried.
        /// Commas become dots and parsing uses the "en" culture, so "-23,55" and "-23.55" both give
        /// -23.55, while "-1,234.5" becomes "-1.234.5" and fails.
        /// </summary>
        private static double _Pegar_Latitude_Longitude(DataRow item, string sCampo1, string sCampo2, out int iIndex)
        {
            double dValor = 0;
            iIndex = 1;

            string sValor = item[sCampo1].ToString();
            sValor = sValor.Replace(",", ".");

            string sValor2 = item[sCampo2].ToString();
            sValor2 = sValor2.Replace(",", ".");

            CultureInfo culture = new CultureInfo("en");

            try
            {
                dValor = Convert.ToDouble(sValor, culture);
            }
            catch { }

            // A real coordinate of exactly 0 cannot be told apart from a missing one, so it always
            // falls back to the second field.
            if (dValor == 0)
            {
                try
                {
                    dValor = Convert.ToDouble(sValor2, culture);
                }
                catch { }
                // Set even when the second parse also fails; the method then returns 0, and the
                // caller drops the row.
                iIndex = 2;
            }

            return dValor;
        }

        #endregion Métodos Privados

        #region Classe Dados

        /// <summary>
        /// Holds one map marker. In Carregar_Mapa_Modelo_10, Texto_1 is the recipient, Texto_2 the
        /// city, Texto_3 where the coordinate came from, Double_1 the note total and Double_2 the
        /// document count.
        /// </summary>
        public class Dados
        {
            public Dados(double dLatitude, double dLongitude, string sTexto_1, string sTexto_2 = "", string sTexto_3 = "", string sTexto_4 = "", string sTexto_5 = "", string sTexto_6 = "", double dDouble_1 = 0, double dDouble_2 = 0, double dDouble_3 = 0)
            {
                Latitude = dLatitude;
                Longitude = dLongitude;
                IndexImagem = 0;
                Texto_1 = sTexto_1;
                Texto_2 = sTexto_2;
                Texto_3 = sTexto_3;
                Texto_4 = sTexto_4;
                Texto_5 = sTexto_5;
                Texto_6 = sTexto_6;
                Double_1 = dDouble_1;
                Double_2 = dDouble_2;
                Double_3 = dDouble_3;
            }

            public double Latitude { get; set; } = 0;

            public double Longitude { get; set; } = 0;

            public int IndexImagem { get; set; } = 0;

            public string Modelo { get; set; } = string.Empty;
            public string ID_1 { get; set; } = string.Empty;
            public string ID_2 { get; set; } = string.Empty;
            /// <summary>
            /// Created per instance, so each marker owns its own row list and Add needs no null
            /// check.
            /// </summary>
            public List<DataRow> List_DataRow_1 { get; set; } = new List<DataRow>();

            public string Texto_1 { get; set; } = string.Empty;
            public string Texto_2 { get; set; } = string.Empty;
            public string Texto_3 { get; set; } = string.Empty;
            public string Texto_4 { get; set; } = string.Empty;
            public string Texto_5 { get; set; } = string.Empty;
            public string Texto_6 { get; set; } = string.Empty;

            public double Double_1 { get; set; } = 0;
            public double Double_2 { get; set; } = 0;
            public double Double_3 { get; set; } = 0;
        }

        #endregion Classe Dados
    }
}
