using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ScreenSaverUtils 
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Handles extremely small part of the WinInet API - This class is responsible for checking connection over the internet.
	/// </summary>
	public class Internet : IDisposable
	{

		/// <summary>
		/// Default contructor
		/// </summary> 
		public Internet()
		{
		}

		/// <summary>
		/// Checks whether this machine has a connection, through InternetGetConnectedState
		/// </summary>
		unsafe public bool IsConnected()
		{
			uint flags;
			return NativeMethods.InternetGetConnectedState(&flags, 0) != 0;
		}

		#region IDisposable Members
		/// <summary>
		/// Needed for Idispose...this closes down the handle instance. In this case there is nothing to really dispose of. Just a member for the interface
		/// </summary>
		public virtual void Dispose()
		{
		}

		#endregion
	}


	/// <summary>
	/// Used to create a device dependent bitmap that is compatible with a graphics object.
	/// </summary>
	public class OptimizedBitmap : IDisposable
	{
		private OptimizedBitmap()
		{
		}

		/// <summary>
		/// Creates a device dependent bitmap
		/// </summary>
		/// <param name="g">This should point to some opened graphics object like form</param>
		/// <param name="bmpToCopy">-this is the actual bitmap that we want to copy</param>
		/// <param name="TransparentColor">This is the color that is made transparent in the copied bitmap</param>
		unsafe public OptimizedBitmap(Graphics g, Bitmap bmpToCopy, Color TransparentColor)
		{
			_disposed = false;

			HDC__* hdc ;
			// The display context obtained here must be handed back with ReleaseHdc before the
			// constructor returns; while it is held, g cannot be used for other drawing.
			hdc=(HDC__ *)g.GetHdc().ToPointer();
			// The new bitmap takes the size of the source and the pixel format of the device g
			// draws to.
			hbitmap = NativeMethods.CreateCompatibleBitmap( hdc,bmpToCopy.Width,bmpToCopy.Height);

			// FromHbitmap makes a separate GDI+ bitmap from the handle, so the managed bitmap and
			// hbitmap are each released on their own in Dispose.
			bitmap = Image.FromHbitmap((IntPtr)hbitmap);

			graphics =  Graphics.FromImage(bitmap);
			graphics.DrawImageUnscaled(bmpToCopy, 0, 0);
			// Applied after the copy so the pixels drawn from bmpToCopy are the ones matched
			// against the transparent colour.
			bitmap.MakeTransparent( TransparentColor);
			// MakeTransparent puts a new image under bitmap, so graphics is made again to draw on it.
			graphics.Dispose();
			graphics =  Graphics.FromImage(bitmap);
			g.ReleaseHdc( (IntPtr)hdc);
			
		}

		unsafe public OptimizedBitmap(Graphics g, Bitmap bmpToCopy)
		{
			_disposed = false;

			HDC__* hdc ;
			hdc=(HDC__ *)g.GetHdc().ToPointer();
			hbitmap = NativeMethods.CreateCompatibleBitmap( hdc,bmpToCopy.Width,bmpToCopy.Height);

			bitmap = Image.FromHbitmap((IntPtr)hbitmap);

			graphics =  Graphics.FromImage(bitmap);
			graphics.DrawImageUnscaled(bmpToCopy, 0, 0);
			g.ReleaseHdc( (IntPtr)hdc);
			
		}
		/// <summary>
		/// Required for IDispose
		/// </summary>
		unsafe public virtual void Dispose()
		{
			// Setting the flag first makes the Debug.Assert checks in Graphics and Bitmap fail for
			// any later access.
			_disposed = true;
			if (graphics != null)
			{
				// The drawing surface is disposed before the bitmap it paints on.
				graphics.Dispose();
				graphics = null;
			}
			if (bitmap != null)
			{
				bitmap.Dispose();
				bitmap = null;
			}
			
			if (hbitmap != null)
			{
				NativeMethods.DeleteObject(hbitmap);
				hbitmap = null;
			}
			// All resources are freed here, so finalization is not needed for this instance.
			GC.SuppressFinalize(this);
		}

		public Graphics Graphics
		{
			get
			{
				Debug.Assert(!_disposed);
				return (graphics);
			}
		}

		public Bitmap Bitmap
		{
			get
			{
				Debug.Assert(!_disposed);
				return (bitmap);
			}
		}



		private bool _disposed;
		unsafe HDC__   *      hdc ;
		unsafe HBITMAP__ *    hbitmap;
		private Graphics graphics;
		private Bitmap bitmap;


	}
}
internal class NativeMethods
{
	[DllImport("wininet.dll")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	unsafe public static extern int InternetGetConnectedState(uint* flags,uint reserved);
	[DllImport("gdi32.dll")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	unsafe public static extern HBITMAP__ * CreateCompatibleBitmap(HDC__ * hdc,int width,int height);
	[DllImport("gdi32.dll")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	unsafe public static extern int DeleteObject(void * gdiObject);
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	unsafe public static extern int NativeHelper(void * p0, uint p1, void * p2);
}
internal struct HDC__
{
}
internal struct HBITMAP__
{
}
