namespace PreviewHandlers.Common
{
    /// <summary>
    /// Static holder for the localized message shown when a file type has no preview. Nothing here
    /// is thrown.
    /// </summary>
    public static class UnsupportedFileTypeException
    {
        public static  string ReturnString(string language)
        {
            string str;
            // Matching is exact and case-sensitive. "en-US" matches, but "en-GB", "DE" or "pt-BR"
            // fall to the English default, and so does a null language. Codes mix neutral ones
            // such as "de" with specific ones such as "pt-PT", so a caller must pass exactly the
            // form listed.
            switch (language)
            {
                default:
                  
                    str = "Preview is not supported for this file type.";
                    break;
                case "ja":

                  
                    str = "このファイル形式のプレビューはサポートされていません。";
                    break;

                case "nl":

                  
                    str = "Voorvertoning wordt niet ondersteund voor dit bestandstype.";
                    break;

                case "en-US":

                    
                    str = "Preview is not supported for this file type.";
                    break;

                case "tr":

                  
                    str = "Bu dosya türü için önizleme desteklenmiyor.";
                    break;


                case "cs":

                  
                    str = "Náhled není pro tento typ souboru podporován.";
                    break;

                case "de":

                   
                    str = "Die Vorschau wird für diesen Dateityp nicht unterstützt.";
                    break;

                case "es":

                   
                    str = " La vista previa no es compatible con este tipo de archivo.";
                    break;

                case "pt-PT":

                   
                    str = "A visualização não é compatível com este tipo de arquivo.";
                    break;

                case "fr":

                    
                    str = "L'aperçu n'est pas pris en charge pour ce type de fichier.";
                    break;

                case "da":

                   
                    str = "Eksempel er ikke understøttet for denne filtype.";
                    break;

                case "sv":

                   
                    str = "Förhandsgranskning stöds inte för den här filtypen.";
                    break;

                case "it":

                   
                    str = " L'anteprima non è supportata per questo tipo di file";
                    break;

                case "zh":

                  
                    str = " 此文件类型不支持预览。";
                    break;
                case "th":

                  
                    str = "ไฟล์ประเภทนี้ไม่รองรับการแสดงตัวอย่าง";
                    break;

                case "ru":

                   
                    str = "Предварительный просмотр не поддерживается для этого типа файлов.";
                    break;

                case "pl":

                  
                    str = " Podgląd nie jest obsługiwany dla tego typu pliku.";
                    break;

                case "id":

                   
                    str = "Pratinjau tidak didukung untuk jenis file ini.";
                    break;

                case "vi":

                   
                    str = "Bản xem trước không được hỗ trợ cho loại tệp này.";
                    break;


                case "hu":

                    
                    str = "Az előnézet nem támogatott ennél a fájltípusnál.";
                   
                    break;

                case "no":

                   
                    str = "Forhåndsvisning støttes ikke for denne filtypen.";
                    break;
            }
            return str; 
        }

        /// <summary>
        /// Preview passes this to ReturnString, so leaving it null shows the English message.
        /// </summary>
        public static string SelectedLanguage { get; set; }
    }


}
