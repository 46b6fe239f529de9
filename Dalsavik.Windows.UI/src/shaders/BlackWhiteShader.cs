/*
 * WPF shader effect that loads a compiled pixel shader from this assembly's resources. It exposes
 * two inputs: Input, the brush sampled through sampler register 0, and Gradient, a float passed to
 * constant register 0 that defaults to 1.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Dalsavik.Windows.UI.shaders
{
	public class BlackWhiteShader : ShaderEffect
	{
		public BlackWhiteShader()
		{
            PixelShader pixelShader = new PixelShader();
            pixelShader.UriSource = new Uri("/Dalsavik.Windows.UI;component/shaders/BlackAndWhite.ps", UriKind.RelativeOrAbsolute);
			PixelShader = pixelShader;

			// These calls push the current values to the shader, so it starts with the defaults
			// rather than unset registers.
			UpdateShaderValue(InputProperty);
            UpdateShaderValue(GradientProperty);
		}

        public Brush Input
		{
            get { return (Brush)GetValue(InputProperty); }
			set { SetValue(InputProperty, value); }
		}

        public float Gradient
		{
            get { return (float)GetValue(GradientProperty); }
			set { SetValue(GradientProperty, value); }
		}

		public static readonly DependencyProperty InputProperty = ShaderEffect.RegisterPixelShaderSamplerProperty("Input", typeof(BlackWhiteShader), 0);
        public static readonly DependencyProperty GradientProperty = DependencyProperty.Register("Gradient", typeof(float), typeof(BlackWhiteShader), new UIPropertyMetadata(((float)(1.0f)), PixelShaderConstantCallback(0)));

	};
}
