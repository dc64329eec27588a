/*
 * Fades the Image on the same object by changing its alpha 0.02 per step. Fade-out enables the
 * image and raises alpha every frame until it reaches 1; fade-in lowers alpha to 0 and then
 * disables the image. Callers set isFadeOut or isFadeIn, and each flag clears itself when its fade
 * ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeController : MonoBehaviour
{
  float red, green, blue, alfa;
  private float fadeSpeed = 0.02f;

  public bool isFadeOut;
  public bool isFadeIn;

  private Image fadeImage;

  // Start is called before the first frame update
  void Start()
  {
    fadeImage = GetComponent<Image>();

    red = fadeImage.color.r;
    green = fadeImage.color.g;
    blue = fadeImage.color.b;
    alfa = fadeImage.color.a;

  }

  // Update is called once per frame
  void Update()
  {
    if(isFadeIn){
      // Every fade-in frame queues a step delayed by one second, so dimming starts a second late.
      // The flag is rechecked so steps already queued do nothing once the fade has ended.
      StartCoroutine(DelayControl.DelayMethod(1, () =>{
        if(isFadeIn) StartFadeIn();
      }));
    }
    if(isFadeOut){
      StartFadeOut();
    }
  }

// 画面が明るくなるように明るくしていく
void StartFadeIn()
{
    alfa -= fadeSpeed;
    SetAlpha();
    if(alfa <= 0)
    {
        isFadeIn = false;
        fadeImage.enabled = false;
    }
}

void StartFadeOut(){
  fadeImage.enabled = true;
  alfa += fadeSpeed;

  SetAlpha();

  if(alfa >=1){
    isFadeOut = false;
  }

}


void SetAlpha()
{
  fadeImage.color = new Color(red,green,blue,alfa);
}
}
