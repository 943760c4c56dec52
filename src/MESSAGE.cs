/*
 * Holds fixed Korean message texts and shows any given text in a modal message box through
 * ShowMessage.
 */
using System.Windows.Forms;

namespace DEVS_DD
{
    class MESSAGE
    {
        public const string ERR001 = "해당 모델이 없습니다.";
        public const string ERR010 = "모델 생성 과정에서 불필요한 정보를 받았습니다.";
        public const string ModelRunCompleted = "모델을 끝까지 실행했습니다.";

        public void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }
    }
}
