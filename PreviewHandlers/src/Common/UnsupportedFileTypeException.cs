/*
 * Returns the "preview is not supported" message in the language named by a code such as "de" or
 * "pt-PT". SelectedLanguage holds the code the caller picked. Despite its name, the class is a
 * static string lookup and not an exception type.
 */
namespace PreviewHandlers.Common
{
    public static class UnsupportedFileTypeException
    {
        public static  string ReturnString(string language)
        {
            string message;
            // Matching is an exact, case-sensitive string comparison, so "en-US" matches but "en",
            // "EN-US" or "pt-BR" fall to the default English text. A null language also takes the
            // default, because it matches no case label.
            switch (language)
            {
                // Placing default first does not change matching; it is used only when no case
                // label equals the language.
                default:
                  
                    message = "Preview is not supported for this file type.";
                    break;
                case "ja":

                  
                    message = "このファイル形式のプレビューはサポートされていません。";
                    break;

                case "nl":

                  
                    message = "Voorvertoning wordt niet ondersteund voor dit bestandstype.";
                    break;

                // "en-US" returns the same text as the default branch.
                case "en-US":

                    
                    message = "Preview is not supported for this file type.";
                    break;

                case "tr":

                  
                    message = "Bu dosya türü için önizleme desteklenmiyor.";
                    break;


                case "cs":

                  
                    message = "Náhled není pro tento typ souboru podporován.";
                    break;

                case "de":

                   
                    message = "Die Vorschau wird für diesen Dateityp nicht unterstützt.";
                    break;

                case "es":

                   
                    // The messages for "es", "it", "zh" and "pl" begin with a space, and that
                    // space is kept in the returned string.
                    message = " La vista previa no es compatible con este tipo de archivo.";
                    break;

                case "pt-PT":

                   
                    message = "A visualização não é compatível com este tipo de arquivo.";
                    break;

                case "fr":

                    
                    message = "L'aperçu n'est pas pris en charge pour ce type de fichier.";
                    break;

                case "da":

                   
                    message = "Eksempel er ikke understøttet for denne filtype.";
                    break;

                case "sv":

                   
                    message = "Förhandsgranskning stöds inte för den här filtypen.";
                    break;

                case "it":

                   
                    message = " L'anteprima non è supportata per questo tipo di file";
                    break;

                case "zh":

                  
                    message = " 此文件类型不支持预览。";
                    break;
                case "th":

                  
                    message = "ไฟล์ประเภทนี้ไม่รองรับการแสดงตัวอย่าง";
                    break;

                case "ru":

                   
                    message = "Предварительный просмотр не поддерживается для этого типа файлов.";
                    break;

                case "pl":

                  
                    message = " Podgląd nie jest obsługiwany dla tego typu pliku.";
                    break;

                case "id":

                   
                    message = "Pratinjau tidak didukung untuk jenis file ini.";
                    break;

                case "vi":

                   
                    message = "Bản xem trước không được hỗ trợ cho loại tệp này.";
                    break;


                case "hu":

                    
                    message = "Az előnézet nem támogatott ennél a fájltípusnál.";
                   
                    break;

                case "no":

                   
                    message = "Forhåndsvisning støttes ikke for denne filtypen.";
                    break;
            }
            return message; 
        }

        /// <summary>
        /// This auto-property has no initial value, so it stays null until a caller sets it, and
        /// ReturnString then returns the English default.
        /// </summary>
        public static string SelectedLanguage { get; set; }
    }


}
