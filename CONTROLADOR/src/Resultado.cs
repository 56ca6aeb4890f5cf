/*
 * Builds the record of one test run across up to five test kinds (HP, GB, LC, IR, TF), each with
 * its own result object and an order number where zero means the kind was not run. One constructor
 * fills it from a test configuration and creates only the result objects whose order is nonzero.
 * The other decodes a raw byte buffer read from a tester, letting the form's model code pick one
 * of three decoders. Each decoder walks the buffer with one cursor: a header with counts, orders,
 * verdict and timestamp, then fixed-size little-endian measurement blocks. Fields the buffer lacks
 * are set to empty strings.
 */
using System;

namespace CONTROLADOR
{
 // -----------------------------------------------------
 // Armazena os resultados de um teste
 // -----------------------------------------------------
 [System.Serializable]
 public class Resultado
 {
  /// <summary>
  /// Slot counts per block in each dump layout. The decoders always advance past every slot, used
  /// or not, so a wrong count here shifts every field read after that block.
  /// </summary>
  const int LGI2000_EEPROM_LC_MEDIDAS_POR_ENSAIO = 5;
  const int LGI2000_EEPROM_GB_MEDIDAS_POR_ENSAIO = 5;
  const int LGI2000_EEPROM_IR_MEDIDAS_POR_ENSAIO = 5;
  const int LGI2000_EEPROM_TF_MEDIDAS_POR_ENSAIO = 5;

  const int HG371_EEPROM_HP_MEDIDAS_POR_ENSAIO = 5;
  const int HG371_EEPROM_GB_MEDIDAS_POR_ENSAIO = 5;

  /// <summary>
  /// The HGI7000 layout has larger blocks than the other two, and fifty LC slots.
  /// </summary>
  const int HGI7000_EEPROM_HP_MEDIDAS_POR_ENSAIO = 10;
  const int HGI7000_EEPROM_GB_MEDIDAS_POR_ENSAIO = 10;
  const int HGI7000_EEPROM_LC_MEDIDAS_POR_ENSAIO = 50;
  const int HGI7000_EEPROM_IR_MEDIDAS_POR_ENSAIO = 10;

  /// <summary>
  /// Set to the moment of construction for a live run, or rebuilt from the dump's timestamp bytes
  /// when decoding. No code in this class sets dataFim.
  /// </summary>
  public DateTime data;
  public DateTime dataFim;
  public String id, operador, referencia;
  public byte testador;
  public DadosTestador dadosTestador;
  public DadosCliente dadosCliente;
  public DadosEmpresa dadosEmpresa;
  public DadosDigitados dadosDigitados;
  public DadosDigitadosFinal dadosDigitadosFinal;
  public String tipoEquipamento;
  public String arquivoEnsaio;
  public String equipSobTestePA;
  public String equipSobTesteClasseProt;
  public String equipSobTesteRede;
  public String temperaturaPreenchido;    // Temperatura
  public String umidadePreenchido;

  /// <summary>
  /// Only the dump decoders set this, from the first byte of the buffer.
  /// </summary>
  public int posMemoria;
  /// <summary>
  /// A value of zero means that kind is not part of the run. For a live run the values come from
  /// the configuration; when decoding they are read from the header.
  /// </summary>
  public int ordemHP, ordemGB, ordemLC, ordemIR, ordemTF;
  /// <summary>
  /// These stay null for any kind that is not run, or that the decoded layout does not carry, so
  /// readers must test for null before use.
  /// </summary>
  public ResultadoHP resultadoHP = null;
  public ResultadoGB resultadoGB = null;
  public ResultadoIR resultadoIR = null;
  public ResultadoLC resultadoLC = null;
  public ResultadoTF resultadoTF = null;
  public bool resultadoFinal;

  // -------------------------------------------------------
  // Construtor
  // -------------------------------------------------------
  public Resultado()
  {
  }

  // -------------------------------------------------------
  // Construtor
  // Recebe a configuracao do ensaio que esta sendo efetuado
  // -------------------------------------------------------
  public Resultado(Form1 _form1, ConfigEnsaio ensaio)
  {
   // Takes the run's setup from the configuration and the shared tester, client and company data
   // from the form's config.
   testador = ensaio.testador;
   temperaturaPreenchido = _form1.temperaturaPreenchida;
   umidadePreenchido = _form1.umidadePreenchida;
   data = DateTime.Now;

   dadosTestador = _form1.config.dadosTestador;
   dadosCliente = _form1.config.dadosCliente;
   dadosEmpresa = _form1.config.dadosEmpresa;
   dadosDigitados = _form1.config.dadosDigitados;
   dadosDigitadosFinal = _form1.config.dadosDigitadosFinal;
   referencia = ensaio.gravacaoResultados.referencia;
   tipoEquipamento = ensaio.tipo;
   arquivoEnsaio = ensaio.arquivo;

   equipSobTestePA = ensaio.equipSobTestePA;
   equipSobTesteClasseProt = ensaio.equipSobTesteClasseProt;
   equipSobTesteRede = ensaio.equipSobTesteRede;
   ordemHP = ensaio.ordemHP;
   ordemGB = ensaio.ordemGB;
   ordemLC = ensaio.ordemLC;
   ordemIR = ensaio.ordemIR;
   ordemTF = ensaio.ordemTF;
   id = "";

   // Only kinds with a nonzero order get a result object, sized by that kind's configured number
   // of measurements.
   if (ensaio.ordemHP != 0) resultadoHP = new ResultadoHP(ensaio.configHP.num_medidas);
   if (ensaio.ordemGB != 0) resultadoGB = new ResultadoGB(ensaio.configGB.num_medidas);
   if (ensaio.ordemIR != 0) resultadoIR = new ResultadoIR(ensaio.configIR.num_medidas);
   if (ensaio.ordemLC != 0) resultadoLC = new ResultadoLC(ensaio.configLC.num_medidas);
   if (ensaio.ordemTF != 0)
   {
    resultadoTF = new ResultadoTF(ensaio.configTF.num_medidas);
    // The TF result keeps formaControle because decoding depends on it. In the LGI2000 path a
    // value of 1 divides i_p by 1000.
    resultadoTF.formaControle = ensaio.configTF.formaControle;
   }
  }

  // -------------------------------------------------------
  // Construtor
  // Recebe buffer com dados extraidos da EEPROM do HGI7000 LGII
  // -------------------------------------------------------
  public Resultado(Form1 _form1, byte[] buffer)
  {
   // Here the model comes from the form's connected tester, not from a configuration.
   testador = _form1.testadorModelo;
   dadosTestador = _form1.config.dadosTestador;
   dadosCliente = _form1.config.dadosCliente;
   dadosEmpresa = _form1.config.dadosEmpresa;
   // The buffer carries no typed-in data, so fresh empty objects stand in for it.
   dadosDigitados = new DadosDigitados();
   dadosDigitadosFinal = new DadosDigitadosFinal();

   // When the configured tester data is not marked for the report, it is replaced by data built
   // from the connected tester. That data is then marked for the report, so a report made from a
   // dump always shows the model.
   if (!dadosTestador.mostrarRelatorio)
   {
    dadosTestador = new DadosTestador();
    dadosTestador.modelo = Testador.NomeTestador(_form1.testadorModelo);
    // A serial number of zero is treated as unknown and shown as an empty string.
    if (_form1.testadorNumSerie != 0) dadosTestador.numSerie = _form1.testadorNumSerie.ToString();
    else dadosTestador.numSerie = "";
    dadosTestador.mostrarRelatorio = true;
   }

   // The model code picks the dump layout. LGI2000 uses its own layout, and HG371 or HG371+TF371
   // use the HG371 layout. Every other code falls through to the HGI7000 layout, so a new model
   // with a different layout needs its own branch here.
   if (_form1.testadorModelo == Testador.LGI2000) resultadoEEPROMExtraiLGI2000(_form1, buffer);
   else if (_form1.testadorModelo == Testador.HG371 || _form1.testadorModelo == Testador.HG371TF371) resultadoEEPROMExtraiHG371(_form1, buffer);
   else resultadoEEPROMExtraiHGI7000(_form1, buffer);
  }

  // -------------------------------------------------------
  // Extrai do buffer os valores retornados pelos ensaios
  // feitos em HGI7000 LGII de dentro da EEPROM
  // -------------------------------------------------------
  public void resultadoEEPROMExtraiLGI2000(Form1 _form1, byte[] buffer)
  {
   // b is the single read cursor. Each read advances it, so the order of the statements below is
   // the byte layout itself.
   int i, dia, mes, ano, hora, minuto, segundo;

   // cabeca de 12 bytes
   int b = 0;
   // The trailing hex comments give each field's byte offset in the record.
   posMemoria = buffer[b++]; // 0

   // The per-kind measurement counts are passed to the result constructors. Later loops store only
   // slots below quantMedidas but still consume every slot.
   resultadoLC = new ResultadoLC(buffer[b++]); // 1
   resultadoGB = new ResultadoGB(buffer[b++]); // 2
   resultadoIR = new ResultadoIR(buffer[b++]); // 3
   resultadoTF = new ResultadoTF(buffer[b++]); // 4
   // Order numbers follow the counts, in the same LC, GB, IR, TF sequence.
   ordemLC = buffer[b++]; // 5
   ordemGB = buffer[b++]; // 6
   ordemIR = buffer[b++]; // 7
   ordemTF = buffer[b++]; // 8
   resultadoTF.formaControle = buffer[b++]; // 9
   // Only the exact value 1 counts as a pass. Any other byte, including 0xFF, reads as a failure.
   resultadoFinal = (buffer[b++] == 1); // A : OK = 1 / Erro = 0

   dia = buffer[b++]; // B
   mes = buffer[b++]; // C
   // The year is stored as an offset added to 2000.
   ano = buffer[b++] + 2000; // D
   hora = buffer[b++]; // E
   minuto = buffer[b++]; // F
   segundo = buffer[b++]; // 10

   // DateTime throws on a zero month or day, so zeros from an unwritten record are raised to 1.
   if (mes == 0) mes = 1;
   if (dia == 0) dia = 1;
   data = new DateTime(ano, mes, dia, hora, minuto, segundo);

   // Array.Copy widens each byte to the char with the same code, with no text decoding, so any
   // padding bytes stay in the string.
   char[] charArr = new char[8];
   Array.Copy(buffer, b, charArr, 0, 8);
   id = new string(charArr); // 11 a 18
   b += 8;

   charArr = new char[10];
   Array.Copy(buffer, b, charArr, 0, 10);
   referencia = new string(charArr); // 19 a 22
   b = b + 10;

   // ----- LC ---------------------------
   b++; // 1A;
   // Each block starts after one skipped byte. Values are two bytes, low byte first, so bytes 0x34
   // 0x12 give 0x1234 = 4660.
   for (i = 0; i < LGI2000_EEPROM_LC_MEDIDAS_POR_ENSAIO; i++) // 1b - 2E
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoLC.quantMedidas) resultadoLC.medidas[i].ifuga = x;
   }

   // One verdict byte per slot follows the values, stored without conversion.
   for (i = 0; i < LGI2000_EEPROM_LC_MEDIDAS_POR_ENSAIO; i++) // 2F - 32
   {
    int x = buffer[b++];
    if (i < resultadoLC.quantMedidas) resultadoLC.medidas[i].resultado = x;
   }

   // ---------  GB ----------------------
   b++; // 33;
   for (i = 0; i < LGI2000_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++) // 34 - 41
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].i = x;
   }

   for (i = 0; i < LGI2000_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++) // 42 - 4F
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].r = x;
   }

   for (i = 0; i < LGI2000_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++) // 50 - 54
   {
    int x = buffer[b++];
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].resultado = x;
   }

   // ---------  IR ----------------------
   b++; // 55;
   for (i = 0; i < LGI2000_EEPROM_IR_MEDIDAS_POR_ENSAIO; i++) // 56 - 69
   {
    // Resistance uses four bytes, low byte first, so 0x40 0x42 0x0F 0x00 gives 1000000.
    uint x = (uint)buffer[b++];
    x += (uint)buffer[b++] << 8;
    x += (uint)buffer[b++] << 16;
    x += (uint)buffer[b++] << 24;
    if (i < resultadoIR.quantMedidas) resultadoIR.medidas[i].r = x;
   }

   for (i = 0; i < LGI2000_EEPROM_IR_MEDIDAS_POR_ENSAIO; i++) // 6A - 6E
   {
    int x = buffer[b++];
    if (i < resultadoIR.quantMedidas) resultadoIR.medidas[i].resultado = x;
   }

   // ---------  TF ----------------------
   b++; // 6F;
   for (i = 0; i < LGI2000_EEPROM_TF_MEDIDAS_POR_ENSAIO; i++) // 70 - 83
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoTF.quantMedidas) resultadoTF.medidas[i].v = x;
   }

   for (i = 0; i < LGI2000_EEPROM_TF_MEDIDAS_POR_ENSAIO; i++) // 84 - 97
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoTF.quantMedidas)
    {
     resultadoTF.medidas[i].i_p = x;
     // Under control mode 1 the raw current is scaled by 1/1000, so 2500 becomes 2.5.
     if (resultadoTF.formaControle == 1) resultadoTF.medidas[i].i_p /= 1000d;
    }
   }

   for (i = 0; i < LGI2000_EEPROM_TF_MEDIDAS_POR_ENSAIO; i++) // 98 - 9c
   {
    int x = buffer[b++];
    if (i < resultadoTF.quantMedidas) resultadoTF.medidas[i].resultado = x;
   }

   // The dump holds no equipment type, test file or operator, so these are set to empty strings
   // rather than left null.
   tipoEquipamento = "";
   arquivoEnsaio = "";
   operador = "";
  }

  // -------------------------------------------------------
  // Extrai do buffer os valores retornados pelos ensaios
  // feitos em HGI7000/6000 de dentro da EEPROM
  // -------------------------------------------------------
  public void resultadoEEPROMExtraiHG371(Form1 _form1, byte[] buffer)
  {
   // The HG371 layout holds only GB and HP counts and orders, with GB first. Its id field of 20
   // chars comes before the 8-char reference, the reverse of the HGI7000 layout.
   int i, dia, mes, ano, hora, minuto, segundo;

   // cabeca de 12 bytes
   int b = 0;
   posMemoria = buffer[b++]; // 0

   // LC and IR are not in this layout, so resultadoLC and resultadoIR stay as they were, null for
   // an object built by the dump constructor.
   resultadoGB = new ResultadoGB(buffer[b++]); // 1
   resultadoHP = new ResultadoHP(buffer[b++]); // 2
   ordemGB = buffer[b++]; // 3
   ordemHP = buffer[b++]; // 4
   resultadoFinal = (buffer[b++] == 1); // 5 : OK = 1 / Erro = 0

   dia = buffer[b++]; // 6
   mes = buffer[b++]; // 7
   ano = 2000 + buffer[b++]; // 8
   hora = buffer[b++]; // 9
   minuto = buffer[b++]; // A
   segundo = buffer[b++]; // B

   if (mes == 0) mes = 1;
   if (dia == 0) dia = 1;
   data = new DateTime(ano, mes, dia, hora, minuto, segundo);

   // The id is copied before the reference.
   char[] charArr = new char[20];
   Array.Copy(buffer, b, charArr, 0, 20);
   id = new string(charArr); // C a 19
   b = b + 20;

   charArr = new char[8];
   Array.Copy(buffer, b, charArr, 0, 8);
   referencia = new string(charArr); // 1A a 21
   b = b + 8;

   // ----- HP ---------------------------
   b++; // 22;
   // HP voltages are stored raw. The currents that follow are divided by 10, so raw 1234 becomes
   // 123.4.
   for (i = 0; i < HG371_EEPROM_HP_MEDIDAS_POR_ENSAIO; i++) // 23 - 2C
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoHP.quantMedidas) resultadoHP.medidas[i].v = x;
   }

   for (i = 0; i < HG371_EEPROM_HP_MEDIDAS_POR_ENSAIO; i++) // 2D - 36
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    // Integer x divided by 10d gives a double, which keeps the fractional part.
    if (i < resultadoHP.quantMedidas) resultadoHP.medidas[i].i = x / 10d;
   }

   for (i = 0; i < HG371_EEPROM_HP_MEDIDAS_POR_ENSAIO; i++) // 37 - 3b
   {
    int x = buffer[b++];
    if (i < resultadoHP.quantMedidas) resultadoHP.medidas[i].resultado = x;
   }

   // ---------  GB ----------------------
   b++; // 3c;
   for (i = 0; i < HG371_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++) // 3d - 46
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].i = x / 10d;
   }

   for (i = 0; i < HG371_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++) // 47-50
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].r = x;
   }

   for (i = 0; i < HG371_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++) // 51-5b
   {
    int x = buffer[b++];
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].resultado = x;
   }

   // ---------  TF ----------------------
   if (buffer[b++] != 0) // C1H FA HP, GB e TF juntos na memoria
   {
    // TF is placed after the kinds that ran, capped at 3. With HP order 1 and GB order 2 the sum
    // is 4, capped to 3; with only HP at order 1 it is 2. When the flag byte is zero, resultadoTF
    // stays null and ordemTF stays 0.
    ordemTF = ordemHP + ordemGB + 1;
    if (ordemTF > 3) ordemTF = 3;
    resultadoTF = new ResultadoTF(1); // GB e TF sao ensaios juntos. No Hypot so um ponto, terminando em TF
    // Voltage is scaled by 1/10 and current by 1/1000. For example, raw 2300 gives 230.0 and raw
    // 1500 gives 1.5.
    ushort x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    resultadoTF.medidas[0].v = x / 10d;
    x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    resultadoTF.medidas[0].i = x / 1000d;
    resultadoTF.medidas[0].pap = buffer[b++];
    // The high byte is cast to short, so a high byte of 0x80 or more gives a negative value: bytes
    // 0x00 0xFF give -256.
    resultadoTF.medidas[0].pap += (short)(buffer[b++] << 8);
    resultadoTF.medidas[0].pat = buffer[b++];
    resultadoTF.medidas[0].pat += (short)(buffer[b++] << 8);
    // The sbyte cast makes this a signed byte before it is scaled by 1/100, so 0xB5 reads as -75
    // and becomes -0.75.
    resultadoTF.medidas[0].fp = (sbyte)buffer[b++];
    resultadoTF.medidas[0].fp = resultadoTF.medidas[0].fp / 100d;
    resultadoTF.medidas[0].resultado = buffer[b++];
   }

   tipoEquipamento = "";
   arquivoEnsaio = "";
   operador = "";
  }

  // -------------------------------------------------------
  // Extrai do buffer os valores retornados pelos ensaios
  // feitos em HGI7000 de dentro da EEPROM
  // -------------------------------------------------------
  public void resultadoEEPROMExtraiHGI7000(Form1 _form1, byte[] buffer)
  {
   // The HGI7000 layout carries GB, HP, LC and IR but no TF. The length of its header depends on
   // the firmware version.
   int i, dia, mes, ano, hora, minuto, segundo;

   // cabeca de 12 bytes
   int b = 0;
   posMemoria = buffer[b++]; // 0

   resultadoGB = new ResultadoGB(buffer[b++]); // 1
   resultadoHP = new ResultadoHP(buffer[b++]); // 2
   resultadoLC = new ResultadoLC(buffer[b++]); // 3
   resultadoIR = new ResultadoIR(buffer[b++]); // 4
   ordemGB = buffer[b++]; // 5
   ordemHP = buffer[b++]; // 6
   ordemLC = buffer[b++]; // 7
   ordemIR = buffer[b++]; // 8
   // Byte 9 is skipped without being decoded.
   b++; // 9
   // Supply voltages are read only when LC ran. With firmware above 116 there are three values,
   // otherwise one.
   if (ordemLC != 0)
   {
    resultadoLC.vAlim = buffer[b++];//A CA
    resultadoLC.vAlim += (ushort)(buffer[b++] << 8);//B CA
    if (_form1.testadorFirmware > 116)
    {
     resultadoLC.vAlimF2 = buffer[b++];
     resultadoLC.vAlimF2 += (ushort)(buffer[b++] << 8);
     resultadoLC.vAlimF3 = buffer[b++];
     resultadoLC.vAlimF3 += (ushort)(buffer[b++] << 8);
    }
   }
   else
   {
    // Without LC, the same number of bytes is skipped, so the cursor lands on the verdict either
    // way. With firmware 116 or lower, every later field sits four bytes earlier than with newer
    // firmware.
    b++;
    b++;
    if (_form1.testadorFirmware > 116)
    {
     b++;
     b++;
     b++;
     b++;
    }
   }
   // As in the other layouts, only 1 means pass.
   resultadoFinal = (buffer[b++] == 1); //     18 : OK = 1 / Erro = 0

   dia = buffer[b++]; // 19
   mes = buffer[b++]; // 1A
   ano = buffer[b++] + 2000; // 1B
   hora = buffer[b++]; // 1C
   minuto = buffer[b++]; // 1D
   segundo = buffer[b++]; // 1E

   if (mes == 0) mes = 1;
   if (dia == 0) dia = 1;
   data = new DateTime(ano, mes, dia, hora, minuto, segundo);

   char[] charArr = new char[8];
   Array.Copy(buffer, b, charArr, 0, 8);
   // In this layout the 8-char reference comes before the 20-char id.
   referencia = new string(charArr); // 1F a 26
   b = b + 8;

   charArr = new char[20];
   Array.Copy(buffer, b, charArr, 0, 20);
   id = new string(charArr); // 27 a 3A
   b = b + 20;

   // ----- HP ---------------------------
   b++; // 3B
   // Only the HP block has a skipped byte before it. The GB, LC and IR blocks follow directly.
   for (i = 0; i < HGI7000_EEPROM_HP_MEDIDAS_POR_ENSAIO; i++) // 3C - 77
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoHP.quantMedidas) resultadoHP.medidas[i].v = x;
   }

   for (i = 0; i < HGI7000_EEPROM_HP_MEDIDAS_POR_ENSAIO; i++) // 78 - 9A
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    // HP current here is divided by 1000, not by 10 as in the HG371 layout, so raw 1500 gives 1.5.
    if (i < resultadoHP.quantMedidas) resultadoHP.medidas[i].i = x / 1000d;
   }

   for (i = 0; i < HGI7000_EEPROM_HP_MEDIDAS_POR_ENSAIO; i++) // 9B - 9F
   {
    int x = buffer[b++];
    if (i < resultadoHP.quantMedidas) resultadoHP.medidas[i].resultado = x;
   }

   // ---------  GB ----------------------
   for (i = 0; i < HGI7000_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++)
   {
    // As in the HG371 layout, GB current is divided by 10 and resistance is stored raw.
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].i = x / 10d;
   }

   for (i = 0; i < HGI7000_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++)
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].r = x;
   }

   for (i = 0; i < HGI7000_EEPROM_GB_MEDIDAS_POR_ENSAIO; i++)
   {
    int x = buffer[b++];
    if (i < resultadoGB.quantMedidas) resultadoGB.medidas[i].resultado = x;
   }

   // ---------  LC ----------------------
   for (i = 0; i < HGI7000_EEPROM_LC_MEDIDAS_POR_ENSAIO; i++)
   {
    // Leakage has separate CA and CC values, each taking all fifty slots, and then one combined
    // verdict byte per slot.
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoLC.quantMedidas) resultadoLC.medidas[i].ifugaCA = x;
   }

   for (i = 0; i < HGI7000_EEPROM_LC_MEDIDAS_POR_ENSAIO; i++)
   {
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoLC.quantMedidas) resultadoLC.medidas[i].ifugaCC = x;
   }

   for (i = 0; i < HGI7000_EEPROM_LC_MEDIDAS_POR_ENSAIO; i++)
   {
    int x = buffer[b++];
    if (i < resultadoLC.quantMedidas)
    {
     // One byte carries both verdicts. The low nibble is the CA result and the high nibble is the
     // CC result, so 0x21 gives CA 1 and CC 2. As in a run, the overall verdict takes the CC code
     // when CC failed, else the CA code.
     resultadoLC.medidas[i].resultadoCA = (byte)(x & 0x0f);
     resultadoLC.medidas[i].resultadoCC = (byte)(x >> 4);
     resultadoLC.medidas[i].resultado = (x >> 4) != 0 ? (x >> 4) : (x & 0x0f);
    }
   }

   // ---------  IR ----------------------
   for (i = 0; i < HGI7000_EEPROM_IR_MEDIDAS_POR_ENSAIO; i++)
   {
    // Each IR slot has a two-byte voltage, followed later by a four-byte resistance in its own
    // block.
    int x = buffer[b++];
    x += (ushort)(buffer[b++] << 8);
    if (i < resultadoIR.quantMedidas) resultadoIR.medidas[i].v = x;
   }

   for (i = 0; i < HGI7000_EEPROM_IR_MEDIDAS_POR_ENSAIO; i++)
   {
    // The resistance is assembled low byte first into a uint, so the full 32-bit range is kept
    // without going negative.
    uint x = (uint)buffer[b++];
    x += (uint)buffer[b++] << 8;
    x += (uint)buffer[b++] << 16;
    x += (uint)buffer[b++] << 24;
    if (i < resultadoIR.quantMedidas) resultadoIR.medidas[i].r = x;
   }

   for (i = 0; i < HGI7000_EEPROM_IR_MEDIDAS_POR_ENSAIO; i++)
   {
    int x = buffer[b++];
    if (i < resultadoIR.quantMedidas) resultadoIR.medidas[i].resultado = x;
   }

   // As in the other decoders, the fields the dump lacks are set to empty strings.
   tipoEquipamento = "";
   arquivoEnsaio = "";
   operador = "";
  }
 }
}
