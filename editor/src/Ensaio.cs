/*
 * Holds the sequence the editor edits and the setting classes for each measurement. The global
 * using makes the CONTROLADOR types, including ConfigMedida, visible throughout the editor
 * project. Ensaio owns eleven ConfigTabela lists, one per measurement table. Each measurement
 * class extends ConfigMedida with tester-specific limits and times, and its field initializers
 * give the values a new measurement starts with.
 */
global using CONTROLADOR;
using System.Collections.Generic;

namespace editor
{
    /// <summary>
    /// The sequence being edited: one list of measurements for each table of the editor.
    /// </summary>
    public class Ensaio
    {
        /// <summary>
        /// The initializers create all eleven tables with empty lists, so a new Ensaio never has a
        /// null table or list.
        /// </summary>
        public ConfigTabela<ConfigMedidaHGI7000HP> configHGI7000HP = new ConfigTabela<ConfigMedidaHGI7000HP>();
        public ConfigTabela<ConfigMedidaHGI7000GB> configHGI7000GB = new ConfigTabela<ConfigMedidaHGI7000GB>();
        public ConfigTabela<ConfigMedidaHGI7000LC> configHGI7000LC = new ConfigTabela<ConfigMedidaHGI7000LC>();
        public ConfigTabela<ConfigMedidaHGI7000IR> configHGI7000IR = new ConfigTabela<ConfigMedidaHGI7000IR>();
        public ConfigTabela<ConfigMedidaHG371HP> configHG371HP = new ConfigTabela<ConfigMedidaHG371HP>();
        public ConfigTabela<ConfigMedidaHG371GB> configHG371GB = new ConfigTabela<ConfigMedidaHG371GB>();
        public ConfigTabela<ConfigMedidaHG371TF> configHG371TF = new ConfigTabela<ConfigMedidaHG371TF>();
        public ConfigTabela<ConfigMedidaGB> configLGI2000GB = new ConfigTabela<ConfigMedidaGB>();
        public ConfigTabela<ConfigMedidaLC> configLGI2000LC = new ConfigTabela<ConfigMedidaLC>();
        public ConfigTabela<ConfigMedidaIR> configLGI2000IR = new ConfigTabela<ConfigMedidaIR>();
        /// <summary>
        /// The LGI2000 TF table alone uses ConfigTabelaTF, which keeps one control mode for the
        /// whole table rather than one per measurement.
        /// </summary>
        public ConfigTabelaTF configLGI2000TF = new ConfigTabelaTF();
    }

    /// <summary>
    /// T has no constraint. The list keeps the table's measurements in order.
    /// </summary>
    public class ConfigTabela<T>
    {
        public List<T> medidas = new List<T>();
    }

    public class ConfigTabelaTF : ConfigTabela<ConfigMedidaTF>
    {
        public int formaControle = FormaControle.Potencia;
    }

    /// <summary>
    /// Potencia is 0, so an int left at its default selects power control.
    /// </summary>
    public static class FormaControle
    {
        public const int Corrente = 1;
        public const int Potencia = 0;
    }

    // HGI7000 and HP7100
    public class ConfigMedidaHGI7000HP : ConfigMedida
    {
        /// <summary>
        /// Besides these limits, each measurement inherits inicio, instrucao, imagem and observacao
        /// from ConfigMedida. preencheControles and extraiControles copy those inherited fields to
        /// and from the dialog.
        /// </summary>
        public int tempo = 1;
        public int tempoS = 1;
        public int tempoD = 1;
        public int freq = 60;
        public int v = 1000;
        public int vI = 1000;
        public int vF = 1000;
        public decimal imax = 10;
        public decimal imin = 0;
    }

    // HGI7000 and GBT7200
    public class ConfigMedidaHGI7000GB : ConfigMedida
    {
        public double i = 10;
        public int rmax = 100;
        public int rmin = 0;
        public int tempo = 1;
        public int freq = 60;
    }

    // HGI7000 and LCT7300
    public class ConfigMedidaHGI7000LC : ConfigMedida
    {
        /// <summary>
        /// The seven S switches start false, while the three SF flags start true.
        /// </summary>
        public bool S1, S5, S7, S9, S10, S12, S13;
        public bool SF1 = true, SF2 = true, SF3 = true;
        public int DMT1 = 0;
        public int DMT2 = 0;
        public int tempo1 = 2;
        public int tempo2 = 2;
        public int CAmax = 500, CCmax = 500;
        public int CAmin = 0, CCmin = 0;
    }

    public class ConfigMedidaHGI7000IR : ConfigMedida
    {
        public int tensao = 500;
        public int tempo = 1;
        public int r_max = 5000001;
        public int r_min = 1000;
    }

    public class ConfigMedidaHG371HP : ConfigMedida
    {
        public int tempo = 1;
        public int vmin = 1000;
        public int vmax = 1300;
        public decimal imax = 5;
        public decimal imin = 0;
    }

    public class ConfigMedidaHG371GB : ConfigMedida
    {
        public double i = 11;
        public decimal rmax = 200;
        public decimal rmin = 0;
        public int tempo = 1;
    }

    // HG371+TF371
    public class ConfigMedidaHG371TF : ConfigMedida
    {
        /// <summary>
        /// Apart from tempo = 1, these ints and decimals start at zero.
        /// </summary>
        public int tomada, vLimite, tempo = 1, vMin, vMax, papMin, papMax, patMin, patMax;
        public decimal iLimite, iMin, iMax, fpMin, fpMax;
    }
}
