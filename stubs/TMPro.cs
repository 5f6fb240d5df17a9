// Stand-in for TextMeshPro, which is not rebuilt here: a text component reduced to its text.
namespace TMPro {

    public class TMP_Text {
        public string text { get; set; }
    }
}
