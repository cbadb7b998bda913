namespace CALTARIX.Resources {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Icones_Chart_SVG {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icones_Chart_SVG() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Icones-Chart-SVG", typeof(Icones_Chart_SVG).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static byte[] _1320803_analystic_chart_pie_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1320803_analystic_chart_pie_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1320804_analystic_chart_pie_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1320804_analystic_chart_pie_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1320809_analystic_chart_line_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1320809_analystic_chart_line_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1320811_chart_diagram_graph_pie_chart_pie_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_1320811_chart_diagram_graph_pie_chart_pie_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1320812_analystic_chart_pie_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1320812_analystic_chart_pie_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1320814_analystic_chart_pie_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1320814_analystic_chart_pie_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1320816_analystic_chart_line_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1320816_analystic_chart_line_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376009_chart_graph_infographic_investment_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1376009_chart_graph_infographic_investment_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376010_business_chart_chart_graph_infographic_icon {
            get {
                object obj = ResourceManager.GetObject("_1376010_business_chart_chart_graph_infographic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376011_analytics_business_infographic_trends_icon {
            get {
                object obj = ResourceManager.GetObject("_1376011_analytics_business_infographic_trends_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376012_chart_graph_infographic_investment_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1376012_chart_graph_infographic_investment_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376013_bars_data_infographic_information_icon {
            get {
                object obj = ResourceManager.GetObject("_1376013_bars_data_infographic_information_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376014_bars_data_infographic_information_icon {
            get {
                object obj = ResourceManager.GetObject("_1376014_bars_data_infographic_information_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376015_analytics_business_infographic_trends_icon {
            get {
                object obj = ResourceManager.GetObject("_1376015_analytics_business_infographic_trends_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1376016_analytics_business_infographic_trends_icon {
            get {
                object obj = ResourceManager.GetObject("_1376016_analytics_business_infographic_trends_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516230_graphic_info_ninty_percent_up_icon {
            get {
                object obj = ResourceManager.GetObject("_1516230_graphic_info_ninty_percent_up_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516231_analysis_analyze_chart_diagram_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_1516231_analysis_analyze_chart_diagram_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516232_analysis_analyze_chart_diagram_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_1516232_analysis_analyze_chart_diagram_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516233_graphic_info_percent_thirty_icon {
            get {
                object obj = ResourceManager.GetObject("_1516233_graphic_info_percent_thirty_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516234_bar_chart_business_graph_business_growth_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_1516234_bar_chart_business_graph_business_growth_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516235_analytics_chart_statistics_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_1516235_analytics_chart_statistics_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516236_forty_five_graphic_info_ninty_percent_icon {
            get {
                object obj = ResourceManager.GetObject("_1516236_forty_five_graphic_info_ninty_percent_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516237_business_graph_50_business_growth_graph_50_percent_icon {
            get {
                object obj = ResourceManager.GetObject("_1516237_business_graph_50_business_growth_graph_50_percent_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516238_eighty_percent_rate_ten_icon {
            get {
                object obj = ResourceManager.GetObject("_1516238_eighty_percent_rate_ten_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516239_percent_rate_sixty_twenty_icon {
            get {
                object obj = ResourceManager.GetObject("_1516239_percent_rate_sixty_twenty_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516240_eighty_percent_rate_ten_icon {
            get {
                object obj = ResourceManager.GetObject("_1516240_eighty_percent_rate_ten_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1516241_percent_rate_ten_thirty_icon {
            get {
                object obj = ResourceManager.GetObject("_1516241_percent_rate_ten_thirty_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1874845_analystic_chart_infographic_pie_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1874845_analystic_chart_infographic_pie_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _1874858_analystic_chart_pie_report_icon {
            get {
                object obj = ResourceManager.GetObject("_1874858_analystic_chart_pie_report_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121281_chart_flower_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121281_chart_flower_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121282_mark_rank_star_white_icon {
            get {
                object obj = ResourceManager.GetObject("_2121282_mark_rank_star_white_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121283_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121283_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121284_analytics_flower_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121284_analytics_flower_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121285_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121285_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121286_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121286_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121287_chart_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121287_chart_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121288_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121288_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121289_chart_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121289_chart_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121290_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121290_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121291_chart_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121291_chart_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121292_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121292_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121293_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121293_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121294_analytics_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121294_analytics_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121295_chart_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121295_chart_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121296_analytics_flower_infographic_pie_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2121296_analytics_flower_infographic_pie_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121297_analysis_chart_infographic_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2121297_analysis_chart_infographic_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121298_analysis_chart_infographic_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2121298_analysis_chart_infographic_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121299_analysis_chart_infographic_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2121299_analysis_chart_infographic_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121300_analysis_chart_infographic_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2121300_analysis_chart_infographic_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121301_analysis_chart_infographic_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2121301_analysis_chart_infographic_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121302_chart_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121302_chart_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121303_business_chart_infographic_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121303_business_chart_infographic_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2121304_chart_graph_market_pie_icon {
            get {
                object obj = ResourceManager.GetObject("_2121304_chart_graph_market_pie_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2136421_graph_pie_pie_chart_statistics_icon {
            get {
                object obj = ResourceManager.GetObject("_2136421_graph_pie_pie_chart_statistics_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2136425_arrow_bar_graph_growth_icon {
            get {
                object obj = ResourceManager.GetObject("_2136425_arrow_bar_graph_growth_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169570_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169570_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169571_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169571_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169572_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169572_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169573_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169573_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169574_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169574_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169575_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169575_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169576_bar_chart_chart_graphic_chart_rising_rising_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2169576_bar_chart_chart_graphic_chart_rising_rising_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169577_bar_chart_chart_graphic_chart_rising_rising_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2169577_bar_chart_chart_graphic_chart_rising_rising_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169578_bar_chart_chart_graphic_chart_rising_rising_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2169578_bar_chart_chart_graphic_chart_rising_rising_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169579_bar_bar_chart_chart_diagram_icon {
            get {
                object obj = ResourceManager.GetObject("_2169579_bar_bar_chart_chart_diagram_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169580_bar_bar_chart_chart_diagram_icon {
            get {
                object obj = ResourceManager.GetObject("_2169580_bar_bar_chart_chart_diagram_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169581_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169581_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169582_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169582_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169583_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169583_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169584_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169584_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169585_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169585_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169586_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169586_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169587_music_sound_sound_bar_volume_icon {
            get {
                object obj = ResourceManager.GetObject("_2169587_music_sound_sound_bar_volume_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169588_arrow_bar_graph_growth_icon {
            get {
                object obj = ResourceManager.GetObject("_2169588_arrow_bar_graph_growth_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169589_arrow_bar_graph_growth_icon {
            get {
                object obj = ResourceManager.GetObject("_2169589_arrow_bar_graph_growth_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169590_arrow_bar_graph_growth_icon {
            get {
                object obj = ResourceManager.GetObject("_2169590_arrow_bar_graph_growth_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169591_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169591_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169592_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169592_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169593_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169593_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169594_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169594_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169595_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169595_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169596_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169596_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169597_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169597_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169598_analytics_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2169598_analytics_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169599_bar_bar_chart_chart_diagram_icon {
            get {
                object obj = ResourceManager.GetObject("_2169599_bar_bar_chart_chart_diagram_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169600_bar_bar_chart_chart_diagram_icon {
            get {
                object obj = ResourceManager.GetObject("_2169600_bar_bar_chart_chart_diagram_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169601_bar_bar_chart_chart_diagram_icon {
            get {
                object obj = ResourceManager.GetObject("_2169601_bar_bar_chart_chart_diagram_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169602_bar_bar_chart_chart_diagram_icon {
            get {
                object obj = ResourceManager.GetObject("_2169602_bar_bar_chart_chart_diagram_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169603_bar_chart_chart_graphic_chart_rising_rising_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2169603_bar_chart_chart_graphic_chart_rising_rising_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169604_bar_chart_chart_graphic_chart_rising_icon {
            get {
                object obj = ResourceManager.GetObject("_2169604_bar_chart_chart_graphic_chart_rising_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169605_bar_chart_chart_graphic_chart_rising_rising_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2169605_bar_chart_chart_graphic_chart_rising_rising_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169606_bar_chart_chart_graphic_chart_rising_rising_chart_icon {
            get {
                object obj = ResourceManager.GetObject("_2169606_bar_chart_chart_graphic_chart_rising_rising_chart_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169607_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169607_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169608_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169608_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169609_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169609_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169610_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169610_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169611_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169611_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169612_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169612_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169613_assets_bar_graphic_graphics_graphics_bar_stats_icon {
            get {
                object obj = ResourceManager.GetObject("_2169613_assets_bar_graphic_graphics_graphics_bar_stats_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169614_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169614_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169615_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169615_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169616_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169616_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169617_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169617_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169618_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169618_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2169619_bar_chart_financial_graph_graphic_icon {
            get {
                object obj = ResourceManager.GetObject("_2169619_bar_chart_financial_graph_graphic_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172762_bar_bar_chart_business_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172762_bar_bar_chart_business_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172763_bar_bar_chart_business_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172763_bar_bar_chart_business_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172764_bar_bar_chart_business_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172764_bar_bar_chart_business_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172765_bar_bar_chart_business_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172765_bar_bar_chart_business_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172766_bar_bar_chart_business_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172766_bar_bar_chart_business_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172767_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172767_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172768_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172768_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172769_bar_chart_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172769_bar_chart_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172770_business_graph_business_growth_graph_growth_chart_growth_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172770_business_graph_business_growth_graph_growth_chart_growth_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _2172771_business_graph_business_growth_graph_growth_chart_growth_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_2172771_business_graph_business_growth_graph_growth_chart_growth_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] _5980347_analysis_bar_chart_data_graph_icon {
            get {
                object obj = ResourceManager.GetObject("_5980347_analysis_bar_chart_data_graph_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
