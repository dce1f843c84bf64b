/*
 * Models hardware ports addressed by box, plate and port numbers, along with typed lists built on
 * CollectionBase. TPort packs the three numbers into one 16-bit serial and converts it to and from
 * two decimal text forms: a four-digit hardware number, and an "00 NNN" form used for SL ports.
 * TPortList holds TPort objects and looks them up by serial, hardware number, program number or
 * port equality. Port equality compares only the serial and the port type. TStringList, TByteList
 * and CIntList wrap CollectionBase with typed indexers that reject indices at or past Count. All
 * four lists share a Truncate that keeps the first index+1 items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Types
{
//Типы ------------------------------------
  public enum PortType{Empty = 0, AL = 1, SL = 2, STA = 3, STA_D = 4};//Типы портов.

  /// <summary>
  /// Names without an explicit value continue from the one before. So AA10 is 2, SAP223 is 11,
  /// E1_S5 is 12, VoIP_V2 is 33, Double_300 through E1_Extender run 65 to 69, and ptAT3 is 81. The
  /// pt aliases share numbers with the first names, so turning such a value back into text may give
  /// either name.
  /// </summary>
  public enum PlateType { Empty, SA55, AA10, SA37, AP62 = 10, SAP223, 
                          E1_S5, VoIP_V1 = 32, VoIP_V2, Double_120 = 64,
                          Double_300, Double_500, Double_500_Long,
                          CPU, E1_Extender,
                          // The names the new-configuration window uses: the same boards under
                          // their older names, and the two boards of a slave cabinet's D box:
                          // ptPsp fills the slots an E1 board takes, ptAT3 is the D box without E1.
                          ptNullPlate = Empty, ptSA101 = SA55, ptSA102 = SA37, ptVC = SAP223,
                          ptTFOC2 = AA10, ptRCC = AP62, ptIp_Plate = VoIP_V1, ptE1 = E1_S5,
                          ptPsp = 80, ptAT3}; //Типы плат.


//Структуры -------------------------------
  [Serializable]
  public class TPort
  {
    /// <summary>
    /// Decides which text form ToString returns and takes part in equality.
    /// </summary>
    public PortType portType;   //Тип Порта.
    /// <summary>
    /// Bits 12-15 hold the box, bits 8-11 the plate and bits 0-7 the port. Each number property
    /// reads and writes only its own bits of this one field.
    /// </summary>
    public ushort  serialNum;  //Порядковый номер порта (максимально упакованный).
    public string  portName;    //Имя Порта.
    public string  prgNum;      //Программный номер порта.
   
    public ushort boxNum  //Номер Бокса (0-9)
    {
      get{return Convert.ToUInt16(serialNum >>12);}
      // Keeps the low 12 bits and puts the box in the top four. A box above 15 shifts past the
      // ushort range, so Convert.ToUInt16 throws OverflowException.
      set{serialNum = Convert.ToUInt16((value <<12) | (serialNum & 0x0FFF));}
    }
    public ushort plateNum //Номер Платы (0 - 19)
    {
      get{return Convert.ToUInt16((serialNum >>8)&0x000F);}
      // The plate is shifted into bits 8-11 and masked to them. The 0xF0FF mask keeps the box and
      // port bits.
      set{serialNum = Convert.ToUInt16(Convert.ToUInt16((value <<8)&0x0F00)|(serialNum & 0xF0FF));}
    }
    public ushort portNum  //Номер порта (0 - 9)
    {
      get{return   Convert.ToUInt16(serialNum &0x00FF); }
      // The port takes the low byte. The 0xFF00 mask keeps the box and plate bits.
      set{serialNum = Convert.ToUInt16(value &0x00FF|(serialNum & 0xFF00));}
    }
    public string appNum  //Аппаратный номер (2000...3999)
    {
      // For example, box 1, plate 14, port 5 gives 2000 + 200 + 140 + 5 = "2345".
      get
      {	return (2000 + boxNum*200 + plateNum*10 + portNum).ToString();	}
      set
      {
        // Text that is not a number throws FormatException. A number below 2000 makes the
        // difference negative, and Convert.ToUInt16 throws OverflowException.
        ushort uL = Convert.ToUInt16(Convert.ToUInt16(value) -2000);
        ushort uH = 0;
        // Tracing "2345": uL is 345, the port is 5 and uL becomes 34. The loop below then leaves
        // 14 as the plate and 1 as the box.
        portNum = Convert.ToUInt16(uL % 10);
        uL /= 10;
        // Repeated subtraction puts uL / 20 into uH and leaves uL % 20 in uL.
        while(uL >= 20){uL -= 20; uH++;}
        plateNum = uL;
        boxNum = uH;
      		
      }
    }
    public string SLAppNum  //Аппаратный номер абонентской линии
    {
      get
      {	
        // Uses the same sum as appNum but without the 2000 offset, padded to three digits. For
        // example, box 1, plate 14, port 5 gives "00 345".
        string strS = "00 ";
        strS += (boxNum*200 + plateNum*10 + portNum).ToString("D3");
        return strS;
      }
      set
      {
      // Only the last three characters are read: the last digit is the port, and the two before it
      // are the combined box and plate. Anything earlier, such as the "00 " prefix, is ignored.
      // Text shorter than three characters makes Substring throw.
      if(value.Length > 6)
        throw new System.ApplicationException("Недопустимая длина апп. номера СЛ в свойстве Types.SLAppNum");
      // This local shadows the property, which is why the property is set later through
      // this.portNum.
      ushort portNum = Convert.ToUInt16(Convert.ToString(value[value.Length-1]));
      // For "00 345" this reads "34", giving plate 14 and box 1, and the port is 5.
      ushort uL = Convert.ToUInt16(value.Substring(value.Length-3, 2));
      ushort uH = 0;
      while(uL >= 20){uL -= 20; uH++;}
      this.plateNum = uL;
      this.boxNum = uH;
      this.portNum = portNum;
      }

    }

    public override string ToString()
    {
      // SL ports print in the "00 NNN" form; every other port type prints the four-digit number.
      if(portType == PortType.SL)
        return SLAppNum;
      return appNum;
    }

    public TPort Clone()
    {
      // Copies all four fields into a new object. The strings are shared but cannot change in
      // place, so assigning new values on the clone leaves the original as it was.
      return (TPort)this.MemberwiseClone();
    }

    /// <summary>
    /// Only serialNum and portType are compared, so ports with different names or program numbers
    /// are still equal. TPortList equality and FindIndexOfPort depend on this.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (obj.GetType() != this.GetType())
        return false;
      TPort port = (TPort)obj;
// Check serial num 
      if(port.serialNum != this.serialNum)
        return false;
// Check port type
      if (port.portType != this.portType)
        return false;

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Runs the text through the appNum setter of a throwaway port. For example, "2345" gives (1
    /// &lt;&lt; 12) + (14 &lt;&lt; 8) + 5 = 7685.
    /// </summary>
    public static ushort GetSerialFromAppNum(string AL_string) // Метод расчета порядкового 
                                                               //международного номера линии. 
    {
      TPort port = new TPort();
      port.appNum = AL_string;

      return port.serialNum;
    }

    /// <summary>
    /// The reverse of GetSerialFromAppNum through the appNum getter, so 7685 gives "2345".
    /// </summary>
    public static string GetAppNumFromSerial(ushort AbsNPort) // Преобразование порядкового номера в 
    //аппаратный международный номер линии
    {
      TPort port = new TPort();
      port.serialNum = AbsNPort;
      return port.appNum;
    }
  }
  
  /// <summary>
  /// The strings sit as objects in the CollectionBase list and are cast back on read.
  /// </summary>
  public class TStringList : CollectionBase  
  {
    public TStringList() : base(){}
    /// <summary>
    /// Fills the list with count_ copies of the pattern; a count of zero or less leaves it empty.
    /// </summary>
    public TStringList(string patternStr_, int count_)
    {
      for(int i = 0; i < count_; i++)
        List.Add(patternStr_);
    }

    /// <summary>
    /// Only the upper bound is checked here. A negative index reaches the underlying list, which
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public string this[int index]
    {
      get //получение строки по индексу
      {
        if(index < List.Count )
          return (string)List[index];
          throw (new Exception("Incorrect index of TStringList (get)"));
      }
      set //Записывает строчку по указанному индексу
      {
        if(index < List.Count)
          List[index] = value;
        else
          throw (new Exception("Incorrect index of TStringList (set)"));
      }
    }
    

    public int Add(string value)
    {
      return (List.Add(value));
    }
    public void AddPatternRange(string patternStr_, int count_)
    {
      for(int i = 0; i < count_; i++)
        List.Add(patternStr_);
    }
    public void AddRange(string[] strArr_)
    {
      for (int i = 0; i < strArr_.Length; i++)
        List.Add(strArr_[i]);
    }
    public void Remove(int index)
    {
      List.RemoveAt(index);//удаление строки с указанным индексом
    }

    /// <summary>
    /// Keeps items 0 through index, so Count becomes index + 1, and an index at or past Count
    /// changes nothing. For example, Count 5 with Truncate(2) leaves 3 items, and Truncate(-1)
    /// empties the list. The other lists use the same steps.
    /// </summary>
    public void Truncate(int index)
    {
      if (index < List.Count)//если индекс в допустимых рамках
        while (List.Count > index + 1)
          this.List.RemoveAt(this.List.Count - 1);
    }

    /// <summary>
    /// Returns the first string in which subString first appears exactly at position index, so
    /// index 0 matches a prefix. IndexOf gives -1 when subString is absent, so an index of -1 finds
    /// the first string that does not contain it. Returns -1 when nothing matches.
    /// </summary>
    public int FindIndexOf(string subString, int index)
    {
      for (int i = 0; i < List.Count; i++)
        if(((string)List[i]).IndexOf(subString, 0) == index)
        return i;
      return -1;
    }

    public string[] GetRange()
    {
      string[] result = new string[List.Count];
      for (int i = 0; i < result.Length; i++)
        result[i] = (string)List[i];

      return result;
    }

    /// <summary>
    /// Copies count_ items starting at idx_; reading past the end throws from the underlying list.
    /// </summary>
    public string[] GetRange(int idx_, int count_)
    {
      string[] result = new string[count_];
      for (int i = 0; i < result.Length; i++)
        result[i] = (string)List[idx_ + i];

      return result;
    }

    public string[] ToArray()
    {
      string[] result = new string[List.Count];
      for (int i = 0; i < List.Count; i++)
        result[i] = (string)List[i];

      return result;
    }

  }

  /// <summary>
  /// Stores references, so ports read through the indexer or shared by Clone are the same objects
  /// as in the list; only GetPort hands out a copy.
  /// </summary>
  [Serializable]
  public class TPortList : CollectionBase  
  {
    public TPortList() : base(){}

    /// <summary>
    /// Lists are equal when they have the same runtime type and count, and the ports are pairwise
    /// equal by TPort.Equals in the same order.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
// Проверяем тип
      if (obj.GetType() != this.GetType())
        return false;

      TPortList portL = (TPortList)obj;

// Проверяем количество портов в списках
      if (portL.Count != this.Count)
        return false;
// Проверяем сами списки на соответствие
      for (int i = 0; i < this.Count; i++)
      {
        if (!portL[i].Equals(this[i]))
          return false;
      }
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// The new list holds the same TPort objects, so changing a port through the clone also changes
    /// it in the original.
    /// </summary>
    public TPortList Clone()
    {
      TPortList pL = new TPortList();

      for (int i = 0; i < this.Count; i++)
        pL.Add(this[i]);
      return pL;
    }

    /// <summary>
    /// Two nulls are equal and one null is not. Otherwise the ports are compared pairwise in order,
    /// as in Equals.
    /// </summary>
    public static bool operator ==(TPortList pL1, TPortList pL2)
    {
      if ((object)pL1 == null || (object)pL2 == null)
        return (object)pL1 == (object)pL2;
      if ((pL1.Count == 0) & (pL2.Count == 0))
        return true;
      if (pL1.Count == pL2.Count)
      {
        for (int i = 0; i < pL1.Count; i++)
          if (!pL1[i].Equals(pL2[i]))
            return false;
      }
      else return false;
      return true;
    }
    /// <summary>
    /// Returns the exact negation of operator == in every case.
    /// </summary>
    public static bool operator !=(TPortList pL1, TPortList pL2)
    {
      if ((object)pL1 == null || (object)pL2 == null)
        return (object)pL1 != (object)pL2;
      if ((pL1.Count == 0) & (pL2.Count == 0))
        return false;
      if (pL1.Count == pL2.Count)
      {
        for (int i = 0; i < pL1.Count; i++)
          if (!pL1[i].Equals(pL2[i]))
            return true;
      }
      else return true;
      return false;
    }

    public TPort this[int index]
    {
      get //получение порта по индексу
      {
        if(index < this.List.Count )
          return((TPort)this.List[index]);
        throw (new Exception("Incorrect index of TPortList (get)"));
      }
      set //Записывает порт по указанному индексу
      {
        if(index < this.List.Count)
          this.List[index] = value;
        else
          throw (new Exception("Incorrect index of TPortList (set)"));
      }
    }
    
    public int Add(TPort port)
    {
      return (this.List.Add(port));
    }
    public void AddRange(TPort[] portArr_)
    {
      for (int i = 0; i < portArr_.Length; i++)
        this.List.Add(portArr_[i]);
    }
    public void Remove(int index)
    {
      this.List.RemoveAt(index);//удаление порта с указанным индексом
    }

    public void Truncate(int index)
    {
      if (index < this.List.Count)//если индекс в допустимых рамках
        while (this.List.Count > index + 1)
          this.List.RemoveAt(this.List.Count - 1);
    }

    /// <summary>
    /// Matches on the serial alone, ignoring port type. It returns a copy of the first match, so
    /// changes to it do not reach the list, and returns null when no port matches.
    /// </summary>
    public TPort GetPort(ushort serial_)
    {
      for (int i = 0; i < this.List.Count; i++)
      {
        if (((TPort)List[i]).serialNum == serial_)//если такой порт найден,
          return ((TPort)List[i]).Clone();//сделать его клон
      }
      return null;
    }

    public bool Present(ushort serial_)
    {
      for (int i = 0; i < this.List.Count; i++)
      {
        if (((TPort)List[i]).serialNum == serial_)//если такой порт найден,
           return true;//вернуть true
      }
      return false;
    }

    /// <summary>
    /// Matches by TPort.Equals, meaning serial and type, not by reference.
    /// </summary>
    public int FindIndexOfPort(TPort port_)
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).Equals(port_))//если такой порт найден,
          return i;//вернуть его индекс
      }
      return -1;
    }

    /// <summary>
    /// Compares text, so 2345 matches the appNum "2345".
    /// </summary>
    public int FindIndexOfApp(int app)//поиск индекса порта по апп. номеру
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).appNum == app.ToString())//если такой порт найден,
          return i;//вернуть его индекс
      }
      return -1;
    }
    public int FindIndexOfApp(string app)//поиск индекса порта по апп. номеру
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).appNum == app)//если такой порт найден,
          return i;//вернуть его индекс
      }
      return -1;
    }
    /// <summary>
    /// Compares prgNum as text; a port whose prgNum is null never matches.
    /// </summary>
    public int FindIndexOfPrg(int prg)//поиск индекса порта по прогр. номеру
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).prgNum == prg.ToString())//если такой порт найден,
          return i;//вернуть его индекс
      }
      return -1;
    }
    public int FindIndexOfPrg(string prg)//поиск индекса порта по прогр. номеру
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).prgNum == prg)//если такой порт найден,
          return i;//вернуть его индекс
      }
      return -1;
    }

    /// <summary>
    /// Returns the stored object itself, the first port of type AL, STA or STA_D with that number;
    /// SL and Empty ports are skipped.
    /// </summary>
    public TPort FindPort_AllAL_App(string appNum_)//поиск порта (AL, STA, STA_D) по апп. номеру
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).appNum == appNum_ && (((TPort)List[i]).portType == PortType.AL
             || ((TPort)List[i]).portType == PortType.STA || ((TPort)List[i]).portType == PortType.STA_D))//если такой порт найден,
          return ((TPort)List[i]);//вернуть его
      }
      return null;
    }

    /// <summary>
    /// Matches a port only if both its serial equals serial_ and its type is AL.
    /// </summary>
    public TPort FindPort_AL_App(ushort serial_)//поиск порта (AL) по порядковому номеру
    {
      for (int i = 0; i < List.Count; i++)
      {
        if (((TPort)List[i]).serialNum == serial_ && ((TPort)List[i]).portType == PortType.AL)//если такой порт найден,
          return ((TPort)List[i]);//вернуть его
      }
      return null;
    }

    /// <summary>
    /// Returns null, not an empty array, for an empty list. Each entry reads "appNum ; prgNum ;
    /// portName".
    /// </summary>
    public string[] GetStrArrRange()
    {
      try
      {
        if (List.Count == 0)
          return null;
      }
      catch { return null; }
      string[] strArr = new string[this.List.Count];

      for (int i = 0; i < List.Count; i++)
        strArr[i] = ((TPort)this.List[i]).appNum + " ; "
                    + ((TPort)this.List[i]).prgNum + " ; " + ((TPort)this.List[i]).portName;

      return strArr;
    }

    /// <summary>
    /// Returns null for an empty list. Every number is followed by "; ", the last included, so two
    /// ports give "2345; 2346; ".
    /// </summary>
    public string GetStrRange()
    {
      try
      {
        if (List.Count == 0)
          return null;
      }
      catch { return null; }
      string strArr = "";
      for (int i = 0; i < List.Count; i++)
        strArr += ((TPort)this.List[i]).appNum + "; ";

      return strArr;
    }

    /// <summary>
    /// Returns null for an empty list. The separator follows every entry, the last included, so ","
    /// gives "00 345,00 346,".
    /// </summary>
    public string GetSLAppString(string separator_)
    {
      if (List.Count == 0)
        return null;

      StringBuilder strB = new StringBuilder();
      for (int i = 0; i < List.Count; i++)
        strB.Append(((TPort)List[i]).SLAppNum + separator_);

      return strB.ToString();
    }

    /// <summary>
    /// Any failure, including a bad index, returns the text "port not found" instead of throwing.
    /// </summary>
    public string GetAppNumStrByIndex(int idx_)
    {
      try { return ((TPort)List[idx_]).appNum; }
      catch { return "port not found"; }
    }

    /// <summary>
    /// Returns -1 for a bad index and for a hardware number that does not parse, so callers cannot
    /// tell the two apart.
    /// </summary>
    public int GetAppNumIntByIndex(int idx_)
    {
      try { return Convert.ToInt32(((TPort)List[idx_]).appNum); }
      catch { return -1; }
    }
    
  }

  /// <summary>
  /// Stores each byte boxed as an object and casts it back on read; the indexer and Truncate follow
  /// TStringList's rules.
  /// </summary>
  public class TByteList : CollectionBase  
  {
    public TByteList() : base(){}
    public TByteList(byte patternByte_, int count_)
    {
      for(int i = 0; i < count_; i++)
        List.Add(patternByte_);
    }

    public byte this[int index]
    {
      get //получение байта по индексу
      {
        if(index < List.Count )
          return (byte)List[index];
        throw (new Exception("Incorrect index of TByteList (get)"));
      }
      set //Записывает байт по указанному индексу
      {
        if(index < List.Count)
          List[index] = value;
        else
          throw (new Exception("Incorrect index of TByteList (set)"));
      }
    }
    
    public int Add(byte value)
    {
      return (List.Add(value));
    }
    public void AddPatternRange(byte patternByte_, int count_)
    {
      for(int i = 0; i < count_; i++)
        List.Add(patternByte_);
    }

    public void AddRange(byte[] strArr_)
    {
      for (int i = 0; i < strArr_.Length; i++)
        List.Add(strArr_[i]);
    }
    public void AddRange(TByteList bL_)
    {
      for (int i = 0; i < bL_.Count; i++)
        List.Add(bL_[i]);
    }
    public void Remove(int index)
    {
      List.RemoveAt(index);
    }

    public void Truncate(int index)
    {
      if (index < List.Count)
        while (List.Count > index + 1)
          this.List.RemoveAt(this.List.Count - 1);
    }
    public byte[] GetRange()
    {
      byte[] result = new byte[List.Count];
      for (int i = 0; i < result.Length; i++)
        result[i] = (byte)List[i];

      return result;
    }

  }

  [Serializable]
  public class CIntList : CollectionBase  
  {
    public CIntList() : base(){}
    public CIntList(int patternByte_, int count_)
    {
      for(int i = 0; i < count_; i++)
        List.Add(patternByte_);
    }

    /// <summary>
    /// The new list gets copies of the int values, so the two lists change independently.
    /// </summary>
    public CIntList Clone()
    {
      CIntList cL = new CIntList();
      cL.AddRange(this);
      return cL;
    }


    public int this[int index]
    {
      get //получение числа по индексу
      {
        if(index < List.Count )
          return (int)List[index];
        throw (new Exception("Incorrect index of CIntList (get)"));
      }
      set //Записывает число по указанному индексу
      {
        if(index < List.Count)
          List[index] = value;
        else
          throw (new Exception("Incorrect index of CIntList (set)"));
      }
    }
    
    public int Add(int value)
    {
      return (List.Add(value));
    }
    public void AddPatternRange(int patternInt_, int count_)
    {
      for(int i = 0; i < count_; i++)
        List.Add(patternInt_);
    }

    public void AddRange(int[] intArr_)
    {
      for (int i = 0; i < intArr_.Length; i++)
        List.Add(intArr_[i]);
    }
    public void AddRange(CIntList iL_)
    {
      for (int i = 0; i < iL_.Count; i++)
        List.Add(iL_[i]);
    }
    public void Remove(int index)
    {
      List.RemoveAt(index);
    }

    public void Truncate(int index)
    {
      if (index < List.Count)
        while (List.Count > index + 1)
          this.List.RemoveAt(this.List.Count - 1);
    }
    public int[] GetRange()
    {
      int[] result = new int[List.Count];
      for (int i = 0; i < result.Length; i++)
        result[i] = (int)List[i];

      return result;
    }

    /// <summary>
    /// Lists are equal when they have the same runtime type and count and hold the same values in
    /// the same order.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Проверяем тип
      if (obj.GetType() != this.GetType())
        return false;

      CIntList other = (CIntList)obj;

      // Проверяем количество элементов в списках
      if (other.Count != this.Count)
        return false;
      // Проверяем сами списки на соответствие
      for (int i = 0; i < this.Count; i++)
      {
        if (this[i] != other[i])
          return false;
      }
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
