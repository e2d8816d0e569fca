namespace IntercomProgramSoft
{
    /// <summary>
    /// The texts FrmMain looks up through rm.GetString before a write (FrmMain.ReadWrite.cs): the
    /// project has no resource file, so the three keys are held here in the three UI languages.
    /// </summary>
    public class ResourceText
    {
        /// <summary>
        /// Returns the text for key in WriteData.language, or null for an unknown key (as
        /// ResourceManager.GetString does).
        /// </summary>
        public string GetString(string key)
        {
            if (WriteData.language == "English")
            {
                switch (key)
                {
                    case "missChannel":
                        return "Channel 1 is empty, please add a channel first";
                    case "zoneNoChannel":
                        return "Zone 1 has no channel, please add a channel to zone 1 first";
                    case "error":
                        return "error";
                }
            }
            else if (WriteData.language == "Russian")
            {
                switch (key)
                {
                    case "missChannel":
                        return "Канал 1 пуст, сначала добавьте канал";
                    case "zoneNoChannel":
                        return "В зоне 1 нет каналов, сначала добавьте канал в зону 1";
                    case "error":
                        return "Ошибка";
                }
            }
            else
            {
                switch (key)
                {
                    case "missChannel":
                        return "信道1为空，请先添加信道";
                    case "zoneNoChannel":
                        return "区域1中没有信道，请先在区域1中添加信道";
                    case "error":
                        return "错误";
                }
            }
            return null;
        }
    }
}
