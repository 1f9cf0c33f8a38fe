namespace RENLATIA.YJK
{
  class PanelLoadWrapper : LoadWrapper
  {

  
    public double LoadType { get; set; }
    /// <summary>
    /// 创建荷载
    /// </summary>
    /// <param name="data"></param>
    /// <param name="nPos"></param>
    /// <param name="version"></param>
    /// <returns></returns>
    public PanelLoadWrapper Create(byte[] data, int nPos, YJKVersion version)
    {
      // Returns an empty load. None of data, nPos or version is read.
      PanelLoadWrapper rtv = new PanelLoadWrapper();
   

      return rtv;
    }
  }
}
