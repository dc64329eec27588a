/*
 * Shows a review prompt on request. OK opens a store URL through Application.OpenURL, and Cancel
 * hides the prompt.
 */
using UnityEngine;

public class ReviewManager : MonoBehaviour
{
    public static void RequestReview()
    {
        ItemControl.AndroidReviewDialog.SetActive(true);
    }
    public void AndroidReviewDialog_OKButton()
    {
        // The prompt stays visible after the URL opens.
        Application.OpenURL("market://details?id=XXXXXXX");
    }
    public void AndroidReviewDialog_CancelButton()
    {
        ItemControl.AndroidReviewDialog.SetActive(false);
    }
}
